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
}
