/*
 * Exposes a Java enum's three constants, Ascii, AsciiHex and Base64, to C# and wraps the enum's
 * static parse, valueOf and values methods. Each member gets the Java class through class_ref and
 * a JNI ID that is cached on first use in a static IntPtr, and then calls into Java. Only these
 * IDs are kept between calls, and every returned local reference is owned by the wrapper that
 * GetObject or GetArray creates.
 */
using System;
using Android.Runtime;

namespace Com.Zaltavex {

	[global::Android.Runtime.Register ("com/zaltavex/XIDFormat", DoNotGenerateAcw=true)]
	public sealed class XIDFormat : global::Java.Lang.Enum {
		
		/// <summary>
		/// Stays IntPtr.Zero until Ascii is first read, and the ID is then reused for all later
		/// reads.
		/// </summary>
		static IntPtr Ascii_jfieldId;

		[global::Android.Runtime.Register ("Ascii")]
		public static global::Com.Zaltavex.XIDFormat Ascii {
			get {
				if (Ascii_jfieldId == IntPtr.Zero)
					Ascii_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Ascii", "Lcom/zaltavex/XIDFormat;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Ascii_jfieldId);
				// TransferLocalRef passes the field's local reference to the wrapper, so it is
				// released along with the wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.XIDFormat> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// AsciiHex and Base64 use the same pattern under their own Java field names.
		/// </summary>
		static IntPtr AsciiHex_jfieldId;

		[global::Android.Runtime.Register ("AsciiHex")]
		public static global::Com.Zaltavex.XIDFormat AsciiHex {
			get {
				if (AsciiHex_jfieldId == IntPtr.Zero)
					AsciiHex_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AsciiHex", "Lcom/zaltavex/XIDFormat;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AsciiHex_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.XIDFormat> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr Base64_jfieldId;

		[global::Android.Runtime.Register ("Base64")]
		public static global::Com.Zaltavex.XIDFormat Base64 {
			get {
				if (Base64_jfieldId == IntPtr.Zero)
					Base64_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Base64", "Lcom/zaltavex/XIDFormat;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Base64_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.XIDFormat> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached Java class handle, set by FindClass through class_ref and shared by all members
		/// of this type.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zaltavex/XIDFormat", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (XIDFormat); }
		}

		/// <summary>
		/// Wraps an existing Java reference; the transfer value says whether the wrapper takes over
		/// that reference.
		/// </summary>
		internal XIDFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_parse_Ljava_lang_String_;
		[global::Android.Runtime.Register ("parse", "(Ljava/lang/String;)Lcom/zaltavex/XIDFormat;", "")]
		protected unsafe static new global::Com.Zaltavex.XIDFormat Parse (string p0)
		{
			if (id_parse_Ljava_lang_String_ == IntPtr.Zero)
				id_parse_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "parse", "(Ljava/lang/String;)Lcom/zaltavex/XIDFormat;");
			// The local reference to the Java copy of the argument is deleted in finally, even if
			// parse throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Com.Zaltavex.XIDFormat __ret = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.XIDFormat> (JNIEnv.CallStaticObjectMethod  (class_ref, id_parse_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/zaltavex/XIDFormat;", "")]
		public unsafe static global::Com.Zaltavex.XIDFormat ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/zaltavex/XIDFormat;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Java's valueOf returns the constant whose name matches exactly, for example
				// "Base64", and any other text throws on the Java side.
				global::Com.Zaltavex.XIDFormat __ret = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.XIDFormat> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		[global::Android.Runtime.Register ("values", "()[Lcom/zaltavex/XIDFormat;", "")]
		public unsafe static global::Com.Zaltavex.XIDFormat[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/zaltavex/XIDFormat;");
			// values() returns the constants in declaration order. GetArray turns that Java array
			// into a managed XIDFormat array and releases the Java array's local reference.
			return (global::Com.Zaltavex.XIDFormat[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Zaltavex.XIDFormat));
		}

	}
}
