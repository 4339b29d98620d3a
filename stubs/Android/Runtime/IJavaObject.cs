// Stand-in: Android.Runtime.IJavaObject of Mono.Android, a managed object with a Java peer handle.
using System;

namespace Android.Runtime
{
	public interface IJavaObject
	{
		IntPtr Handle { get; }
	}
}
