/*
 * Exposes a Java enum class to .NET through JNI. The three static properties read its static
 * fields, and Parse, ValueOf and Values call its static methods. Every member reaches the Java
 * class through class_ref. Each field or method ID is cached in a static IntPtr on first use, so
 * later calls skip the lookup. Returned local references go to GetObject or GetArray with
 * TransferLocalRef, so the resulting wrapper takes ownership of each one.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Com.Zaltavex {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zaltavex']/enum[@name='XMLEncoding']"
	[global::Android.Runtime.Register ("com/zaltavex/XMLEncoding", DoNotGenerateAcw=true)]
	public sealed class XMLEncoding : global::Java.Lang.Enum {
		/// <summary>
		/// Cached JNI field ID for US_ASCII, where zero means it has not been resolved yet.
		/// </summary>
		private static global::System.IntPtr US_ASCII_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/enum[@name='XMLEncoding']/field[@name='US_ASCII']"
		[global::Android.Runtime.Register ("US_ASCII")]
		public static global::Com.Zaltavex.XMLEncoding UsAscii {
			get {
				if (US_ASCII_jfieldId == global::System.IntPtr.Zero)
					US_ASCII_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "US_ASCII", "Lcom/zaltavex/XMLEncoding;");
				global::System.IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, US_ASCII_jfieldId);
				// TransferLocalRef hands the fresh local reference to the returned wrapper, so no
				// DeleteLocalRef follows here. Utf16 and Utf8 repeat this same pattern.
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.XMLEncoding> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		private static global::System.IntPtr UTF_16_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/enum[@name='XMLEncoding']/field[@name='UTF_16']"
		[global::Android.Runtime.Register ("UTF_16")]
		public static global::Com.Zaltavex.XMLEncoding Utf16 {
			get {
				if (UTF_16_jfieldId == global::System.IntPtr.Zero)
					UTF_16_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UTF_16", "Lcom/zaltavex/XMLEncoding;");
				global::System.IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UTF_16_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.XMLEncoding> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		private static global::System.IntPtr UTF_8_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/enum[@name='XMLEncoding']/field[@name='UTF_8']"
		[global::Android.Runtime.Register ("UTF_8")]
		public static global::Com.Zaltavex.XMLEncoding Utf8 {
			get {
				if (UTF_8_jfieldId == global::System.IntPtr.Zero)
					UTF_8_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UTF_8", "Lcom/zaltavex/XMLEncoding;");
				global::System.IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UTF_8_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.XMLEncoding> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Passed by ref so FindClass can store the resolved class handle here and reuse it on
		/// later calls.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zaltavex/XMLEncoding", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reports this class's Java handle and, below, its .NET type to the Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (XMLEncoding); }
		}

		/// <summary>
		/// Wraps an existing Java reference, and transfer states who owns that handle. The static
		/// members obtain their instances through GetObject, not through a direct call to this
		/// constructor.
		/// </summary>
		internal XMLEncoding (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_parse_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/enum[@name='XMLEncoding']/method[@name='parse' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("parse", "(Ljava/lang/String;)Lcom/zaltavex/XMLEncoding;", "")]
		protected static unsafe global::Com.Zaltavex.XMLEncoding Parse (string p0)
		{
			// Resolved once against the signature that takes a String and returns this class, then
			// reused.
			if (id_parse_Ljava_lang_String_ == IntPtr.Zero)
				id_parse_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "parse", "(Ljava/lang/String;)Lcom/zaltavex/XMLEncoding;");
			// Creates a Java string local reference from p0. The finally block deletes it whether
			// the call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// A one-slot argument array on the stack carries the string handle into the static
				// call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::Com.Zaltavex.XMLEncoding __ret = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.XMLEncoding> (JNIEnv.CallStaticObjectMethod  (class_ref, id_parse_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_valueOf_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/enum[@name='XMLEncoding']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/zaltavex/XMLEncoding;", "")]
		public static unsafe global::Com.Zaltavex.XMLEncoding ValueOf (string p0)
		{
			// Follows the same sequence as Parse, but it is public and bound to the Java valueOf
			// method.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/zaltavex/XMLEncoding;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::Com.Zaltavex.XMLEncoding __ret = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.XMLEncoding> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/enum[@name='XMLEncoding']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/zaltavex/XMLEncoding;", "")]
		public static unsafe global::Com.Zaltavex.XMLEncoding[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/zaltavex/XMLEncoding;");
			// GetArray turns the returned Java array reference into a .NET XMLEncoding array and
			// takes ownership of that local reference.
			return (global::Com.Zaltavex.XMLEncoding[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Zaltavex.XMLEncoding));
		}

	}
}
