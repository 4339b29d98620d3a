// Stand-in: Java.Net.URL of Mono.Android, the binding of java.net.URL: made from its text, and printed as it.
using System;
using Android.Runtime;

namespace Java.Net
{
	[Register ("java/net/URL", DoNotGenerateAcw=true)]
	public sealed class URL : Java.Lang.Object
	{
		static IntPtr java_class_handle;
		static IntPtr id_ctor_Ljava_lang_String_;
		static IntPtr id_toString;

		static IntPtr class_ref {
			get { return JNIEnv.FindClass ("java/net/URL", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (URL); }
		}

		internal URL (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public unsafe URL (string spec)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
				id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
			IntPtr native_spec = JNIEnv.NewString (spec);
			try {
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (native_spec);
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_spec);
			}
		}

		public override string ToString ()
		{
			if (id_toString == IntPtr.Zero)
				id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
		}
	}
}
