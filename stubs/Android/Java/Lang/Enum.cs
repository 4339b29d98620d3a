// Stand-in: Java.Lang.Enum of Mono.Android, the base of bound Java enums. ToString is Java's toString(),
// the constant's name.
using System;
using Android.Runtime;

namespace Java.Lang
{
	public abstract class Enum : Java.Lang.Object
	{
		static IntPtr java_class_handle;
		static IntPtr id_toString;

		protected Enum (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public override string ToString ()
		{
			if (id_toString == IntPtr.Zero)
				id_toString = JNIEnv.GetMethodID (JNIEnv.FindClass ("java/lang/Enum", ref java_class_handle), "toString", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
		}
	}
}
