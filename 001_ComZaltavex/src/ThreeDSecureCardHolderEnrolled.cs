/*
 * Exposes a Java enum to managed code. Its five constants are read as static fields through JNI,
 * and its static parse, valueOf and values methods are called through the same class reference.
 * Field and method IDs are looked up lazily and cached in static fields. Every constant access and
 * lookup still goes back to the JVM and wraps the returned local reference with TransferLocalRef.
 */
using System;
using Android.Runtime;

namespace Com.Zaltavex {
	[Register ("com/zaltavex/ThreeDSecureCardHolderEnrolled", DoNotGenerateAcw=true)]
	public sealed class ThreeDSecureCardHolderEnrolled : Java.Lang.Enum
	{
		/// <summary>
		/// JNI type descriptor shared by all five constant fields; GetStaticFieldID cannot find a
		/// field whose declared type differs from it.
		/// </summary>
		const string EnumSignature = "Lcom/zaltavex/ThreeDSecureCardHolderEnrolled;";

		static IntPtr Empty_jfieldId;
		static IntPtr No_jfieldId;
		static IntPtr None_jfieldId;
		static IntPtr Unknown_jfieldId;
		static IntPtr Yes_jfieldId;

		internal static IntPtr java_class_handle;

		static IntPtr id_parse_Ljava_lang_String_;
		static IntPtr id_valueOf_Ljava_lang_String_;
		static IntPtr id_values;

		/// <summary>
		/// Resolves the field ID once per constant through the ref parameter, which writes straight
		/// into that constant's cache field. It then reads the static field on every call and hands
		/// the local reference to the wrapper.
		/// </summary>
		static ThreeDSecureCardHolderEnrolled ReadStaticField (ref IntPtr fieldId, string name)
		{
			if (fieldId == IntPtr.Zero)
				fieldId = JNIEnv.GetStaticFieldID (class_ref, name, EnumSignature);
			IntPtr value = JNIEnv.GetStaticObjectField (class_ref, fieldId);
			return Java.Lang.Object.GetObject<ThreeDSecureCardHolderEnrolled> (value, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("Empty")]
		public static ThreeDSecureCardHolderEnrolled Empty {
			get { return ReadStaticField (ref Empty_jfieldId, "Empty"); }
		}

		[Register ("No")]
		public static ThreeDSecureCardHolderEnrolled No {
			get { return ReadStaticField (ref No_jfieldId, "No"); }
		}

		[Register ("None")]
		public static ThreeDSecureCardHolderEnrolled None {
			get { return ReadStaticField (ref None_jfieldId, "None"); }
		}

		[Register ("Unknown")]
		public static ThreeDSecureCardHolderEnrolled Unknown {
			get { return ReadStaticField (ref Unknown_jfieldId, "Unknown"); }
		}

		[Register ("Yes")]
		public static ThreeDSecureCardHolderEnrolled Yes {
			get { return ReadStaticField (ref Yes_jfieldId, "Yes"); }
		}

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/zaltavex/ThreeDSecureCardHolderEnrolled", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (ThreeDSecureCardHolderEnrolled); }
		}

		/// <summary>
		/// This internal constructor is the only one, so code outside the assembly gets instances
		/// by wrapping references that Java returns.
		/// </summary>
		internal ThreeDSecureCardHolderEnrolled (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Shared by Parse and ValueOf. p0 becomes a JNI string, the static method is called with
		/// it, and the string's local reference is released in finally even if the call throws.
		/// </summary>
		static unsafe ThreeDSecureCardHolderEnrolled CallStaticLookup (IntPtr methodId, string p0)
		{
			IntPtr nativeName = JNIEnv.NewString (p0);
			try {
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (nativeName);
				return Java.Lang.Object.GetObject<ThreeDSecureCardHolderEnrolled> (JNIEnv.CallStaticObjectMethod (class_ref, methodId, args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (nativeName);
			}
		}

		[Register ("parse", "(Ljava/lang/String;)Lcom/zaltavex/ThreeDSecureCardHolderEnrolled;", "")]
		protected static ThreeDSecureCardHolderEnrolled Parse (string p0)
		{
			if (id_parse_Ljava_lang_String_ == IntPtr.Zero)
				id_parse_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "parse", "(Ljava/lang/String;)Lcom/zaltavex/ThreeDSecureCardHolderEnrolled;");
			return CallStaticLookup (id_parse_Ljava_lang_String_, p0);
		}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/zaltavex/ThreeDSecureCardHolderEnrolled;", "")]
		public static ThreeDSecureCardHolderEnrolled ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/zaltavex/ThreeDSecureCardHolderEnrolled;");
			return CallStaticLookup (id_valueOf_Ljava_lang_String_, p0);
		}

		[Register ("values", "()[Lcom/zaltavex/ThreeDSecureCardHolderEnrolled;", "")]
		public static ThreeDSecureCardHolderEnrolled[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/zaltavex/ThreeDSecureCardHolderEnrolled;");
			// GetArray converts the returned Java array into a managed array of wrappers and takes
			// ownership of the array's local reference.
			return (ThreeDSecureCardHolderEnrolled[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (ThreeDSecureCardHolderEnrolled));
		}
	}
}
