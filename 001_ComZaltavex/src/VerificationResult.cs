/*
 * Makes the six constants of a Java enum class readable from C# as static properties and forwards
 * the enum's static parse, valueOf and values methods to Java. Every member reaches the Java class
 * through class_ref, then looks up a JNI field or method ID once and keeps it in a static IntPtr,
 * where zero means not yet looked up. Each later read or call still goes into Java, because only
 * the IDs are cached and the constants themselves are not. Returned local references are handed to
 * the managed wrapper with TransferLocalRef, so the wrapper releases them.
 */
using System;
using Android.Runtime;

namespace Com.Zaltavex {

	/// <summary>
	/// DoNotGenerateAcw=true marks the Java class as already existing, so no Java-side wrapper is
	/// produced for this type, and the JNI name here must match that class exactly.
	/// </summary>
	[global::Android.Runtime.Register ("com/zaltavex/VerificationResult", DoNotGenerateAcw=true)]
	public sealed class VerificationResult : global::Java.Lang.Enum {

		/// <summary>
		/// JNI field ID for Empty, which is IntPtr.Zero until the first read looks it up.
		/// </summary>
		static IntPtr Empty_jfieldId;

		[global::Android.Runtime.Register ("Empty")]
		public static global::Com.Zaltavex.VerificationResult Empty {
			get {
				// Two threads reading at once may both do the lookup, and each stores the same ID,
				// since a field ID stays valid while the class is loaded.
				if (Empty_jfieldId == IntPtr.Zero)
					Empty_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Empty", "Lcom/zaltavex/VerificationResult;");
				// The constant is fetched from Java on every read, so each access costs a JNI
				// call.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Empty_jfieldId);
				// TransferLocalRef gives the local reference to the wrapper, which frees it;
				// without this, repeated reads would pile up local references.
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.VerificationResult> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Matched and the properties after it repeat the Empty pattern, each with its own cached
		/// field ID and its own field name.
		/// </summary>
		static IntPtr Matched_jfieldId;

		[global::Android.Runtime.Register ("Matched")]
		public static global::Com.Zaltavex.VerificationResult Matched {
			get {
				if (Matched_jfieldId == IntPtr.Zero)
					Matched_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Matched", "Lcom/zaltavex/VerificationResult;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Matched_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.VerificationResult> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr NotChecked_jfieldId;

		[global::Android.Runtime.Register ("NotChecked")]
		public static global::Com.Zaltavex.VerificationResult NotChecked {
			get {
				if (NotChecked_jfieldId == IntPtr.Zero)
					NotChecked_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NotChecked", "Lcom/zaltavex/VerificationResult;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NotChecked_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.VerificationResult> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr NotMatched_jfieldId;

		[global::Android.Runtime.Register ("NotMatched")]
		public static global::Com.Zaltavex.VerificationResult NotMatched {
			get {
				if (NotMatched_jfieldId == IntPtr.Zero)
					NotMatched_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NotMatched", "Lcom/zaltavex/VerificationResult;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NotMatched_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.VerificationResult> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr NotSupplied_jfieldId;

		[global::Android.Runtime.Register ("NotSupplied")]
		public static global::Com.Zaltavex.VerificationResult NotSupplied {
			get {
				if (NotSupplied_jfieldId == IntPtr.Zero)
					NotSupplied_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NotSupplied", "Lcom/zaltavex/VerificationResult;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NotSupplied_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.VerificationResult> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr PartialMatch_jfieldId;

		[global::Android.Runtime.Register ("PartialMatch")]
		public static global::Com.Zaltavex.VerificationResult PartialMatch {
			get {
				if (PartialMatch_jfieldId == IntPtr.Zero)
					PartialMatch_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PartialMatch", "Lcom/zaltavex/VerificationResult;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PartialMatch_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.VerificationResult> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr java_class_handle;
		/// <summary>
		/// FindClass searches for the class only while java_class_handle is zero, and after that it
		/// keeps returning the handle it stored there.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zaltavex/VerificationResult", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VerificationResult); }
		}

		/// <summary>
		/// Instances are made only by wrapping existing Java references, as GetObject does in the
		/// members of this class.
		/// </summary>
		internal VerificationResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_parse_Ljava_lang_String_;
		[global::Android.Runtime.Register ("parse", "(Ljava/lang/String;)Lcom/zaltavex/VerificationResult;", "")]
		protected unsafe static new global::Com.Zaltavex.VerificationResult Parse (string p0)
		{
			if (id_parse_Ljava_lang_String_ == IntPtr.Zero)
				id_parse_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "parse", "(Ljava/lang/String;)Lcom/zaltavex/VerificationResult;");
			// NewString copies the C# string into a new Java string, and its local reference is
			// freed in finally even when the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Com.Zaltavex.VerificationResult __ret = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.VerificationResult> (JNIEnv.CallStaticObjectMethod  (class_ref, id_parse_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Java's valueOf matches the exact, case-sensitive constant name, so "Matched" yields
		/// Matched while "matched" makes the Java side throw.
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/zaltavex/VerificationResult;", "")]
		public unsafe static global::Com.Zaltavex.VerificationResult ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/zaltavex/VerificationResult;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Com.Zaltavex.VerificationResult __ret = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.VerificationResult> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		[global::Android.Runtime.Register ("values", "()[Lcom/zaltavex/VerificationResult;", "")]
		public unsafe static global::Com.Zaltavex.VerificationResult[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/zaltavex/VerificationResult;");
			// GetArray copies the Java array into a managed array of wrappers and releases the
			// array's local reference, with the constants in the declaration order Java gives
			// them.
			return (global::Com.Zaltavex.VerificationResult[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Zaltavex.VerificationResult));
		}

	}
}
