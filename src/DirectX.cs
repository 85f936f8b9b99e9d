using System.Runtime.InteropServices;

// Managed views of DirectXTex's native types (64-bit layouts); one whose fields no code reads is a block of its size.
namespace DirectX
{
	internal enum DXGI_FORMAT { }

	internal unsafe struct Image
	{
		internal nuint width, height;
		internal DXGI_FORMAT format;
		internal nuint rowPitch, slicePitch;
		internal byte* pixels;
	}

	[StructLayout(LayoutKind.Sequential, Size = 56)]
	internal struct TexMetadata { }

	internal unsafe struct ScratchImage
	{
		internal nuint nimages, size;
		internal TexMetadata metadata;
		internal Image* image;
		internal byte* memory;
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct Blob { }
}

namespace DirectXTexWrapper
{
	/// <summary>The native DXGI_FORMAT's values; any other value casts as well.</summary>
	public enum DXGI_FORMAT_Managed
	{
		UNKNOWN = 0,
		R8G8B8A8_UNORM = 28,
		BC1_UNORM = 71,
		B8G8R8A8_UNORM = 87,
		B8G8R8X8_UNORM = 88,
	}
}
