/*
 * Exposes a Java enum to C# through JNI. class_ref finds and caches the Java class handle, which
 * every other member passes to JNI. Each static member looks up its JNI method or field ID on
 * first use and keeps it in a static IntPtr. It then calls into Java and wraps the returned local
 * reference as a managed object. Parse and ValueOf turn a C# string into a Java string for the
 * call, Values converts a Java array, and the five properties read the enum constants.
 */
using System;

using System.Linq;

using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Com.Zaltavex;

namespace Com.Zaltavex {
	/// <summary>
	/// Binding for the Java enum com.zaltavex.ProductRisk; DoNotGenerateAcw means no Java
	/// callable wrapper is emitted, so the Java class must already exist in the bound library.
	/// </summary>
	[Register ("com/zaltavex/ProductRisk", DoNotGenerateAcw=true)]
	public sealed class ProductRisk : global::Java.Lang.Enum {
		/// <summary>
		/// Field IDs stay zero until the matching property is first read. After that lookup, later
		/// reads skip GetStaticFieldID.
		/// </summary>
		static IntPtr High_jfieldId;
		static IntPtr Low_jfieldId;
		static IntPtr Medium_jfieldId;
		static IntPtr VeryHigh_jfieldId;
		static IntPtr VeryLow_jfieldId;

		/// <summary>
		/// FindClass fills this handle through ref on the first call, and later reads of class_ref
		/// reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zaltavex/ProductRisk", ref java_class_handle);
			}
		}

		/// <summary>
		/// Hand the base class the Java class handle and the managed type that this binding stands
		/// for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ProductRisk); }
		}

		/// <summary>
		/// Wraps an existing Java reference. transfer tells the base class whether it takes over
		/// that handle.
		/// </summary>
		internal ProductRisk (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID for parse, zero until Parse first runs.
		/// </summary>
		static IntPtr id_parse_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/enum[@name='ProductRisk']/method[@name='parse' and (count(parameter)=1 and parameter[1][@type='java.lang.String'])]"
		[Register ("parse", "(Ljava/lang/String;)Lcom/zaltavex/ProductRisk;", "")]
		protected static unsafe global::Com.Zaltavex.ProductRisk Parse (string p0)
		{
			if (id_parse_Ljava_lang_String_ == IntPtr.Zero)
				id_parse_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "parse", "(Ljava/lang/String;)Lcom/zaltavex/ProductRisk;");
			// NewString makes a Java local reference. The finally block deletes it even if the
			// Java call throws, so repeated calls do not pile up local references.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One JValue slot matches the single String parameter in the JNI signature
				// "(Ljava/lang/String;)".
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// TransferLocalRef gives the returned local reference to the wrapper, which is why
				// only native_p0 is deleted in finally.
				var __rm = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ProductRisk> (JNIEnv.CallStaticObjectMethod  (class_ref, id_parse_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Works the same way as Parse. Parse is protected on a sealed class, so only code inside
		/// ProductRisk can call it, while ValueOf is public.
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/enum[@name='ProductRisk']/method[@name='valueOf' and (count(parameter)=1 and parameter[1][@type='java.lang.String'])]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/zaltavex/ProductRisk;", "")]
		public static unsafe global::Com.Zaltavex.ProductRisk ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/zaltavex/ProductRisk;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __rm = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ProductRisk> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/enum[@name='ProductRisk']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/zaltavex/ProductRisk;", "")]
		public static unsafe global::Com.Zaltavex.ProductRisk[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/zaltavex/ProductRisk;");
			try {
			// CallStaticObjectMethod returns a Java array reference. GetArray takes it over and
			// builds a managed ProductRisk[] from its elements.
			return (global::Com.Zaltavex.ProductRisk[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Zaltavex.ProductRisk));
			} finally {
			}
		}

		// The following are fields from: com.zaltavex.ProductRisk

		[Register ("High")]
		public static global::Com.Zaltavex.ProductRisk High {
			get {
				if (High_jfieldId == IntPtr.Zero)
					High_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "High", "Lcom/zaltavex/ProductRisk;");
				// Only the field ID is cached, not the value, so every read fetches the constant
				// from Java again and returns a wrapper for it.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, High_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ProductRisk> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("Low")]
		public static global::Com.Zaltavex.ProductRisk Low {
			get {
				// Same lazy lookup as High, here for the Low field.
				if (Low_jfieldId == IntPtr.Zero)
					Low_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Low", "Lcom/zaltavex/ProductRisk;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Low_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ProductRisk> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("Medium")]
		public static global::Com.Zaltavex.ProductRisk Medium {
			get {
				if (Medium_jfieldId == IntPtr.Zero)
					Medium_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Medium", "Lcom/zaltavex/ProductRisk;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Medium_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ProductRisk> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("VeryHigh")]
		public static global::Com.Zaltavex.ProductRisk VeryHigh {
			get {
				// The Java field name "VeryHigh" and the type signature must match the Java class
				// exactly, or GetStaticFieldID fails.
				if (VeryHigh_jfieldId == IntPtr.Zero)
					VeryHigh_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VeryHigh", "Lcom/zaltavex/ProductRisk;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VeryHigh_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ProductRisk> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("VeryLow")]
		public static global::Com.Zaltavex.ProductRisk VeryLow {
			get {
				// Same pattern for VeryLow, the last of the five constants read this way.
				if (VeryLow_jfieldId == IntPtr.Zero)
					VeryLow_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VeryLow", "Lcom/zaltavex/ProductRisk;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VeryLow_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ProductRisk> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
