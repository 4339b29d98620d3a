/*
 * Lets C# code read the six constants of a Java enum, CommunicationFailure, Empty, PrintFailure,
 * ResetOrPowerFailure, TransactionFailure and VendFailure, and call the enum's static parse,
 * valueOf and values methods. Control passes through class_ref to get the Java class, then through
 * a JNI ID that is looked up on first use and held in a static IntPtr, and then into Java itself.
 * The constants are not cached in C#, so every property read is a JNI call whose local reference
 * is owned by the wrapper that GetObject returns.
 */
using System;
using Android.Runtime;

namespace Com.Zaltavex {

	/// <summary>
	/// Ties this type to the Java class by the same JNI name that class_ref looks up with
	/// FindClass.
	/// </summary>
	[global::Android.Runtime.Register ("com/zaltavex/VoidReason", DoNotGenerateAcw=true)]
	public sealed class VoidReason : global::Java.Lang.Enum {

		/// <summary>
		/// Field ID for CommunicationFailure, found on the first read and reused afterwards.
		/// </summary>
		static IntPtr CommunicationFailure_jfieldId;

		[global::Android.Runtime.Register ("CommunicationFailure")]
		public static global::Com.Zaltavex.VoidReason CommunicationFailure {
			get {
				if (CommunicationFailure_jfieldId == IntPtr.Zero)
					CommunicationFailure_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CommunicationFailure", "Lcom/zaltavex/VoidReason;");
				// Reading the static field gives a local reference; the cached ID only saves the
				// lookup, not this call.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CommunicationFailure_jfieldId);
				// GetObject wraps the reference as a VoidReason and, with TransferLocalRef, takes
				// over releasing it.
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.VoidReason> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Empty, PrintFailure, ResetOrPowerFailure, TransactionFailure and VendFailure repeat this
		/// pattern with their own ID fields and names, and a name that matches no Java field makes
		/// GetStaticFieldID fail.
		/// </summary>
		static IntPtr Empty_jfieldId;

		[global::Android.Runtime.Register ("Empty")]
		public static global::Com.Zaltavex.VoidReason Empty {
			get {
				if (Empty_jfieldId == IntPtr.Zero)
					Empty_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Empty", "Lcom/zaltavex/VoidReason;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Empty_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.VoidReason> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr PrintFailure_jfieldId;

		[global::Android.Runtime.Register ("PrintFailure")]
		public static global::Com.Zaltavex.VoidReason PrintFailure {
			get {
				if (PrintFailure_jfieldId == IntPtr.Zero)
					PrintFailure_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PrintFailure", "Lcom/zaltavex/VoidReason;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PrintFailure_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.VoidReason> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr ResetOrPowerFailure_jfieldId;

		[global::Android.Runtime.Register ("ResetOrPowerFailure")]
		public static global::Com.Zaltavex.VoidReason ResetOrPowerFailure {
			get {
				if (ResetOrPowerFailure_jfieldId == IntPtr.Zero)
					ResetOrPowerFailure_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ResetOrPowerFailure", "Lcom/zaltavex/VoidReason;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ResetOrPowerFailure_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.VoidReason> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr TransactionFailure_jfieldId;

		[global::Android.Runtime.Register ("TransactionFailure")]
		public static global::Com.Zaltavex.VoidReason TransactionFailure {
			get {
				if (TransactionFailure_jfieldId == IntPtr.Zero)
					TransactionFailure_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TransactionFailure", "Lcom/zaltavex/VoidReason;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TransactionFailure_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.VoidReason> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr VendFailure_jfieldId;

		[global::Android.Runtime.Register ("VendFailure")]
		public static global::Com.Zaltavex.VoidReason VendFailure {
			get {
				if (VendFailure_jfieldId == IntPtr.Zero)
					VendFailure_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VendFailure", "Lcom/zaltavex/VoidReason;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VendFailure_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.VoidReason> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Zero until class_ref first runs FindClass; after that it holds the class handle that
		/// every member reuses.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zaltavex/VoidReason", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this wrapper corresponds to, paired
		/// with ThresholdType below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VoidReason); }
		}

		/// <summary>
		/// This constructor is internal, so outside code gets instances only through the properties
		/// and methods, which wrap Java references through GetObject.
		/// </summary>
		internal VoidReason (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_parse_Ljava_lang_String_;
		[global::Android.Runtime.Register ("parse", "(Ljava/lang/String;)Lcom/zaltavex/VoidReason;", "")]
		protected unsafe static new global::Com.Zaltavex.VoidReason Parse (string p0)
		{
			if (id_parse_Ljava_lang_String_ == IntPtr.Zero)
				id_parse_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "parse", "(Ljava/lang/String;)Lcom/zaltavex/VoidReason;");
			// A Java copy of the string is made and its local reference is freed in finally, so a
			// parse call that throws does not leak it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Com.Zaltavex.VoidReason __ret = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.VoidReason> (JNIEnv.CallStaticObjectMethod  (class_ref, id_parse_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/zaltavex/VoidReason;", "")]
		public unsafe static global::Com.Zaltavex.VoidReason ValueOf (string p0)
		{
			// valueOf is looked up once. Java's enum valueOf needs the exact constant name, for
			// instance "VendFailure", and throws for anything else.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/zaltavex/VoidReason;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Com.Zaltavex.VoidReason __ret = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.VoidReason> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		[global::Android.Runtime.Register ("values", "()[Lcom/zaltavex/VoidReason;", "")]
		public unsafe static global::Com.Zaltavex.VoidReason[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/zaltavex/VoidReason;");
			// GetArray builds a VoidReason[] with one wrapper per constant, in declaration order,
			// and releases the Java array's local reference.
			return (global::Com.Zaltavex.VoidReason[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Zaltavex.VoidReason));
		}

	}
}
