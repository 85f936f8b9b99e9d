/*
 * Checks the wrapper against hand-built native blocks: bits per pixel for two formats, then an
 * Image reading a scratch image's size, format, pitches and pixels, answering the opacity check,
 * and throwing once released. It also checks that BLOB exposes the buffer pointer stored at the
 * start of a blob.
 */
using System;
using System.Runtime.InteropServices;
using DirectX;
using DirectXTexWrapper;
using Xunit;

// The tests play the missing loader: they allocate the native blocks, which the stand-in frees.
public unsafe class Tests
{
	[Fact]
	public void BitsPerPixel()
	{
		Assert.Equal(32, DirectXTex.BitsPerPixel(DXGI_FORMAT_Managed.R8G8B8A8_UNORM));
		Assert.Equal(4, DirectXTex.BitsPerPixel(DXGI_FORMAT_Managed.BC1_UNORM));
	}

	// One R8G8B8A8_UNORM image, 1 wide and 2 high, whose last pixel has the given alpha.
	static ScratchImage* Scratch(byte alpha)
	{
		var pixels = (byte*)NativeMemory.Alloc(8);
		new Span<byte>(pixels, 8).Fill(255);
		// Row 1 starts at rowPitch 4, and alpha is the fourth byte of R8G8B8A8, so the last alpha
		// sits at 4 + 3 = 7.
		pixels[7] = alpha;
		// 48 bytes is the 64-bit layout: two nuints (16), format plus padding (8), two pitches
		// (16), pointer (8).
		var image = (DirectX.Image*)NativeMemory.Alloc(48);
		*image = new DirectX.Image { width = 1, height = 2, format = (DXGI_FORMAT)DXGI_FORMAT_Managed.R8G8B8A8_UNORM, rowPitch = 4, slicePitch = 8, pixels = pixels };
		// 88 = 16 for nimages and size, 56 for metadata, 8 each for the two pointers.
		var scratch = (ScratchImage*)NativeMemory.Alloc(88);
		*scratch = new ScratchImage { nimages = 1, image = image, memory = pixels };
		return scratch;
	}

	[Fact]
	public void ImageSetIsAlphaAllOpaqueRelease()
	{
		var image = new DirectXTexWrapper.Image();
		var opaque = Scratch(255);
		image.Set(opaque, (TexMetadata*)NativeMemory.Alloc(56));
		Assert.Equal((1, 2, DXGI_FORMAT_Managed.R8G8B8A8_UNORM, (IntPtr)opaque->memory, 4, 8),
			(image.width, image.height, image.format, image.pixels, image.rowPitch, image.slicePitch));
		Assert.True(image.IsAlphaAllOpaque());
		image.Set(Scratch(254), (TexMetadata*)NativeMemory.Alloc(56));
		Assert.False(image.IsAlphaAllOpaque());
		image.Release();
		// A second Release must not throw.
		image.Release();
		Assert.Throws<InvalidOperationException>(() => image.IsAlphaAllOpaque());
	}

	[Fact]
	public void BlobPointerDispose()
	{
		var blob = (Blob*)NativeMemory.AllocZeroed(16);
		var buffer = NativeMemory.Alloc(4);
		*(void**)blob = buffer;
		var wrapper = new BLOB(blob);
		Assert.Equal((IntPtr)buffer, (IntPtr)wrapper.Pointer);
		wrapper.Dispose();
	}
}
