/*
 * Declares the native entry points, all imported from the DirectXTex library, that the wrapper
 * types call to free native objects, test alpha and look up format bit sizes; each one skips the
 * runtime's unmanaged-code security check.
 */
using System.Runtime.InteropServices;
using System.Security;
using DirectX;

internal class NativeFunctions
{
	[DllImport("DirectXTex")]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* pointer, ulong size);

	[DllImport("DirectXTex")]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ReleaseScratchImage(ScratchImage* image);

	[DllImport("DirectXTex")]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool IsAlphaAllOpaque(ScratchImage* image);

	[DllImport("DirectXTex")]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ulong BitsPerPixel(DXGI_FORMAT format);

	[DllImport("DirectXTex")]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ReleaseBlob(Blob* blob);
}
