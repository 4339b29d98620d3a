/*
 * Gives C# access to a Java enum's six constants, Approved, ApprovedOffline, Cancelled, Declined,
 * DeclinedOffline and Empty, as static properties, and wraps the enum's static parse, valueOf and
 * values methods. All members find the Java class through class_ref, look up their JNI field or
 * method ID on first use and cache it in a static IntPtr, where zero means not looked up yet.
 * Nothing else is cached. Each property read fetches the constant again over JNI and wraps the
 * returned local reference, which the wrapper then owns.
 */
using System;
using Android.Runtime;

namespace Com.Zaltavex {

	/// <summary>
	/// The Register name is the class's JNI path, and the same path is passed to FindClass in
	/// class_ref, so a mismatch shows up at the first member access.
	/// </summary>
	[global::Android.Runtime.Register ("com/zaltavex/VoiceReferralResult", DoNotGenerateAcw=true)]
	public sealed class VoiceReferralResult : global::Java.Lang.Enum {

		/// <summary>
		/// Holds the field ID of Approved once it has been looked up; while it is zero, the next
		/// read does the lookup.
		/// </summary>
		static IntPtr Approved_jfieldId;

		[global::Android.Runtime.Register ("Approved")]
		public static global::Com.Zaltavex.VoiceReferralResult Approved {
			get {
				// The lookup's descriptor is this enum type, since each Java enum constant is a
				// static field typed as its own class.
				if (Approved_jfieldId == IntPtr.Zero)
					Approved_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Approved", "Lcom/zaltavex/VoiceReferralResult;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Approved_jfieldId);
				// The wrapper takes ownership of the local reference from GetStaticObjectField and
				// releases it, so nothing here frees it by hand.
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.VoiceReferralResult> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ApprovedOffline, Cancelled, Declined, DeclinedOffline and Empty follow the same pattern
		/// as Approved: the ID is looked up once and the field is read every time.
		/// </summary>
		static IntPtr ApprovedOffline_jfieldId;

		[global::Android.Runtime.Register ("ApprovedOffline")]
		public static global::Com.Zaltavex.VoiceReferralResult ApprovedOffline {
			get {
				if (ApprovedOffline_jfieldId == IntPtr.Zero)
					ApprovedOffline_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ApprovedOffline", "Lcom/zaltavex/VoiceReferralResult;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ApprovedOffline_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.VoiceReferralResult> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr Cancelled_jfieldId;

		[global::Android.Runtime.Register ("Cancelled")]
		public static global::Com.Zaltavex.VoiceReferralResult Cancelled {
			get {
				if (Cancelled_jfieldId == IntPtr.Zero)
					Cancelled_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Cancelled", "Lcom/zaltavex/VoiceReferralResult;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Cancelled_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.VoiceReferralResult> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr Declined_jfieldId;

		[global::Android.Runtime.Register ("Declined")]
		public static global::Com.Zaltavex.VoiceReferralResult Declined {
			get {
				if (Declined_jfieldId == IntPtr.Zero)
					Declined_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Declined", "Lcom/zaltavex/VoiceReferralResult;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Declined_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.VoiceReferralResult> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr DeclinedOffline_jfieldId;

		[global::Android.Runtime.Register ("DeclinedOffline")]
		public static global::Com.Zaltavex.VoiceReferralResult DeclinedOffline {
			get {
				if (DeclinedOffline_jfieldId == IntPtr.Zero)
					DeclinedOffline_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DeclinedOffline", "Lcom/zaltavex/VoiceReferralResult;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DeclinedOffline_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.VoiceReferralResult> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr Empty_jfieldId;

		[global::Android.Runtime.Register ("Empty")]
		public static global::Com.Zaltavex.VoiceReferralResult Empty {
			get {
				if (Empty_jfieldId == IntPtr.Zero)
					Empty_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Empty", "Lcom/zaltavex/VoiceReferralResult;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Empty_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.VoiceReferralResult> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Class handle shared by every member of this type, filled in by the first FindClass call
		/// through class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zaltavex/VoiceReferralResult", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type of this wrapper
		/// to the Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VoiceReferralResult); }
		}

		/// <summary>
		/// This constructor is not public. Wrappers come from GetObject when a Java reference is
		/// handed over, and transfer tells whether ownership moves with it.
		/// </summary>
		internal VoiceReferralResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_parse_Ljava_lang_String_;
		[global::Android.Runtime.Register ("parse", "(Ljava/lang/String;)Lcom/zaltavex/VoiceReferralResult;", "")]
		protected unsafe static new global::Com.Zaltavex.VoiceReferralResult Parse (string p0)
		{
			if (id_parse_Ljava_lang_String_ == IntPtr.Zero)
				id_parse_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "parse", "(Ljava/lang/String;)Lcom/zaltavex/VoiceReferralResult;");
			// The argument becomes a Java string through a local reference that the finally block
			// deletes, whether or not parse throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Com.Zaltavex.VoiceReferralResult __ret = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.VoiceReferralResult> (JNIEnv.CallStaticObjectMethod  (class_ref, id_parse_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Standard Java enum lookup by name: an exact match such as "Declined" returns that
		/// constant, and an unknown name throws on the Java side.
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/zaltavex/VoiceReferralResult;", "")]
		public unsafe static global::Com.Zaltavex.VoiceReferralResult ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/zaltavex/VoiceReferralResult;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Com.Zaltavex.VoiceReferralResult __ret = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.VoiceReferralResult> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		[global::Android.Runtime.Register ("values", "()[Lcom/zaltavex/VoiceReferralResult;", "")]
		public unsafe static global::Com.Zaltavex.VoiceReferralResult[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/zaltavex/VoiceReferralResult;");
			// values() gives a new Java array on each call, in declaration order. GetArray turns
			// it into a VoiceReferralResult[] and releases the Java array's local reference.
			return (global::Com.Zaltavex.VoiceReferralResult[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Zaltavex.VoiceReferralResult));
		}

	}
}
