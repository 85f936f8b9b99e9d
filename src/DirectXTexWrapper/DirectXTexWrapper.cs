/*
 * Wraps native DirectXTex image and blob objects held through unmanaged pointers, freeing them
 * with the native release and delete calls. Image keeps a scratch image pointer and a metadata
 * pointer alongside public size, format, pitch and pixel-pointer fields. Set frees any metadata
 * already held before storing the new one and passing the image on. BLOB owns one native blob and
 * frees it on Dispose. BitsPerPixel casts the managed format enum to the native one and forwards
 * it to the native lookup.
 */
using System;
using DirectX;
using System.Runtime.InteropServices;

namespace DirectXTexWrapper
{
	public partial struct Image
	{
		internal unsafe ScratchImage* scratchImage;
		internal unsafe TexMetadata* metadata;
		public int width;
		public int height;
		public DXGI_FORMAT_Managed format;
		public IntPtr pixels;
		public int rowPitch;
		public int slicePitch;

		internal unsafe void Set(ScratchImage* image, TexMetadata* metadata)
		{
			// Frees the metadata this struct already owns, so replacing it does not leak it.
			if (this.metadata != null)
				NativeFunctions.delete(this.metadata, 56);

			this.metadata = metadata;
			Set(image);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsAlphaAllOpaque()
		{
			// Fails before any native call when no scratch image is attached.
			if (scratchImage == null)
				throw new InvalidOperationException();
			return NativeFunctions.IsAlphaAllOpaque(scratchImage);
		}

		public unsafe void Release()
		{
			if (metadata != null)
			{
				NativeFunctions.delete(metadata, 56);
				metadata = null;
			}
			if (scratchImage != null)
			{
				NativeFunctions.ReleaseScratchImage(scratchImage);
				if (scratchImage != null)
				{
					NativeFunctions.ReleaseScratchImage(scratchImage);
					NativeFunctions.delete(scratchImage, 88);
				}
				// Clearing the pointer makes a later Release call do nothing.
				scratchImage = null;
			}
		}
	}

	public sealed class BLOB : IDisposable
	{
		unsafe Blob* blob = null;

		~BLOB()
		{
			Dispose(false);
		}

		internal unsafe BLOB(Blob* blob)
		{
			this.blob = blob;
		}

		public unsafe void* Pointer
		{
			get
			{
				// Reads the first pointer-sized field of the native blob.
				var result = *(void**)blob;
				// Keeps this object reachable until the read finishes, so finalization cannot free
				// the blob while it is being read.
				GC.KeepAlive(this);
				return result;
			}
		}

		private unsafe void Dispose(bool isDisposing)
		{
			if (isDisposing)
			{
				if (blob != null)
					NativeFunctions.ReleaseBlob(blob);
				if (blob != null)
				{
					NativeFunctions.ReleaseBlob(blob);
					NativeFunctions.delete(blob, 16);
					blob = null;
				}
			}
			else
			{
				Dispose();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// Stops the finalizer from running on an object that is already disposed.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}

	public static class DirectXTex
	{
		public static int BitsPerPixel(DXGI_FORMAT_Managed format)
		{
			return (int)NativeFunctions.BitsPerPixel((DXGI_FORMAT)format);
		}
	}
}
