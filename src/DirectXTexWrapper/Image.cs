using System;
using DirectX;

namespace DirectXTexWrapper
{
	public partial struct Image
	{
		/// <summary>
		/// Frees any scratch image already held, then shows the new one's first image.
		/// </summary>
		internal unsafe void Set(ScratchImage* image)
		{
			if (scratchImage != null)
			{
				NativeFunctions.ReleaseScratchImage(scratchImage);
				NativeFunctions.delete(scratchImage, 88);
			}
			scratchImage = image;
			var first = image->image;
			width = (int)first->width;
			height = (int)first->height;
			format = (DXGI_FORMAT_Managed)first->format;
			pixels = (IntPtr)first->pixels;
			rowPitch = (int)first->rowPitch;
			slicePitch = (int)first->slicePitch;
		}
	}
}
