/* Stand-in for the native DirectXTex library, which no registry serves for Linux: the five entry
   points that src/NativeFunctions.cs binds, over DirectXTex's native layouts (64-bit). It loads,
   converts and compresses nothing. */
#include <stdbool.h>
#include <stdint.h>
#include <stdlib.h>

typedef struct { size_t width, height; int format; size_t rowPitch, slicePitch; uint8_t *pixels; } Image;
typedef struct { size_t width, height, depth, arraySize, mipLevels; uint32_t miscFlags, miscFlags2; int format, dimension; } TexMetadata;
typedef struct { size_t nimages, size; TexMetadata metadata; Image *image; uint8_t *memory; } ScratchImage;
typedef struct { void *buffer; size_t size; } Blob;

static const uint8_t bits[116] = {
	[1 ... 4] = 128, [5 ... 8] = 96, [9 ... 22] = 64, [23 ... 47] = 32, [48 ... 59] = 16,
	[60 ... 65] = 8, [66] = 1, [67 ... 69] = 32, [70 ... 72] = 4, [73 ... 78] = 8, [79 ... 81] = 4,
	[82 ... 84] = 8, [85 ... 86] = 16, [87 ... 93] = 32, [94 ... 99] = 8, [100 ... 101] = 32,
	[102] = 64, [103] = 12, [104 ... 105] = 24, [106] = 12, [107] = 32, [108 ... 109] = 64,
	[110] = 12, [111 ... 113] = 8, [114 ... 115] = 16,
};

uint64_t BitsPerPixel(int format) { return (unsigned)format < 116 ? bits[format] : 0; }

void delete(void *p, uint64_t size) { free(p); }

void ReleaseScratchImage(ScratchImage *s)
{
	free(s->image);
	free(s->memory);
	*s = (ScratchImage){0};
}

void ReleaseBlob(Blob *b)
{
	free(b->buffer);
	*b = (Blob){0};
}

/* B8G8R8X8_* has no alpha; a format whose alpha it cannot read is not opaque. */
bool IsAlphaAllOpaque(const ScratchImage *s)
{
	for (size_t i = 0; i < s->nimages; i++) {
		const Image *m = &s->image[i];
		int f = m->format;
		if (f == 88 || f == 92 || f == 93)
			continue;
		if ((f < 27 || f > 32) && f != 87 && f != 90 && f != 91)
			return false;
		uint8_t full = f == 31 || f == 32 ? 127 : 255; /* signed formats top out at 127 */
		for (size_t y = 0; y < m->height; y++)
			for (size_t x = 0; x < m->width; x++)
				if (m->pixels[y * m->rowPitch + x * 4 + 3] != full)
					return false;
	}
	return true;
}
