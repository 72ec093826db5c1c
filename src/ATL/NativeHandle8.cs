/*
 * Wraps an opaque 8-byte native value; ReleaseNative passes a pointer to the instance to a native
 * release routine.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NativeHandle8
	{
		private long value;

		[SpecialName]
		public static unsafe void ReleaseNative(NativeHandle8* instance)
		{
			Module1.releaseNativeHandle8(instance);
		}
	}
}
