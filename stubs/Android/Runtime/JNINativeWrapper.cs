// Stand-in: Android.Runtime.JNINativeWrapper of Mono.Android. It wraps the n_* callbacks a binding hands to
// Java; no native code calls them here, so the delegate is returned as it is.
using System;

namespace Android.Runtime
{
	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg)
		{
			return dlg;
		}
	}
}
