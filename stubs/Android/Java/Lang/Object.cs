// Stand-in: Java.Lang.Object of Mono.Android, the managed peer of a Java object. Here the Java object is an
// entry of the in-process object table (Android.Runtime.JavaHeap); a plain `new Object()` has no Java peer.
using System;
using Android.Runtime;

namespace Java.Lang
{
	public partial class Object : IJavaObject
	{
		IntPtr handle;
		static IntPtr java_lang_Object;

		public Object ()
		{
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle {
			get { return handle; }
		}

		protected virtual IntPtr ThresholdClass {
			get { return JNIEnv.FindClass ("java/lang/Object", ref java_lang_Object); }
		}

		protected virtual Type ThresholdType {
			get { return typeof (Java.Lang.Object); }
		}

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			JavaHeap.SetPeer (value, this);
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return (T) JavaHeap.GetPeer (handle, typeof (T));
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}
	}
}
