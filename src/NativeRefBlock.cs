/*
 * Holds an opaque 8-byte native value; ReleaseNative hands a pointer to the instance to a native
 * release routine.
 */
using ATL;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeRefBlock
{
	private long value;

	[SpecialName]
	public static unsafe void ReleaseNative(NativeRefBlock* instance)
	{
		Module1.releaseNativeRefBlock(instance);
	}
}
