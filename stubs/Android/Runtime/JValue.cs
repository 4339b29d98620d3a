// Stand-in: Android.Runtime.JValue of Mono.Android, one JNI call argument. The callee's JNI signature says
// how the 8-byte value is read: an object handle, an int or a boolean.
using System;

namespace Android.Runtime
{
	public struct JValue
	{
		internal long value;

		public JValue (IntPtr handle) { value = (long) handle; }
		public JValue (IJavaObject obj) { value = obj == null ? 0 : (long) obj.Handle; }
		public JValue (int i) { value = i; }
		public JValue (bool z) { value = z ? 1 : 0; }
	}
}
