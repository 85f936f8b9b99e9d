using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using DirectX;

/// <summary>
/// Entry points into the native DirectXTex side; pointer arguments are native allocations owned by
/// the managed wrappers that pass them.
/// </summary>
internal class NativeFunctions
{
	[DllImport("DirectXTex")]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* p0, ulong p1);

	[DllImport("DirectXTex")]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ReleaseScratchImage(ScratchImage* p0);

	/// <summary>
	/// The native bool is one byte, so the return is marshalled as U1.
	/// </summary>
	[DllImport("DirectXTex")]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool IsAlphaAllOpaque(ScratchImage* p0);

	/// <summary>
	/// Returns the native size type, which callers narrow to int.
	/// </summary>
	[DllImport("DirectXTex")]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ulong BitsPerPixel(DXGI_FORMAT p0);

	[DllImport("DirectXTex")]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ReleaseBlob(Blob* p0);
}
