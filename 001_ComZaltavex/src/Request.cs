/*
 * Exposes the properties of the Java class com/zaltavex/Request to managed code through JNI, one
 * C# property per Java getter and setter pair. Each accessor looks up its Java method ID once,
 * caches it in a static field, and then calls the Java method. For a plain wrapper that call is
 * virtual; for a managed subclass it is a nonvirtual call on ThresholdClass. In the other
 * direction, each Register attribute names a handler that builds and caches a delegate around an
 * n_ callback, which Java uses to reach the managed property. Java strings are created and
 * converted at the boundary and their local references are freed, while object arguments are kept
 * alive for the length of each call.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Zaltavex
{
	public partial class Request
	{
		/// <summary>
		/// Method-ID fields start as IntPtr.Zero, and a zero value tells an accessor that it still
		/// has to look the ID up. After the first lookup the ID is reused by every instance.
		/// </summary>
		static IntPtr id_getAmountUnit;
		static IntPtr id_setAmountUnit_Lcom_zaltavex_AmountUnit_;
		public virtual unsafe global::Com.Zaltavex.AmountUnit AmountUnit {
			// Binds this getter to the Java method with the exact JNI signature given. It also
			// names GetGetAmountUnitHandler as the supplier of the callback delegate that Java
			// uses for this method.
			[Register ("getAmountUnit", "()Lcom/zaltavex/AmountUnit;", "GetGetAmountUnitHandler")]
			get {
				// The lookup is made against class_ref, so the cached ID refers to the method as
				// declared on the Java Request class. Only the virtual call path below uses this
				// cached ID.
				if (id_getAmountUnit == IntPtr.Zero)
					id_getAmountUnit = JNIEnv.GetMethodID (class_ref, "getAmountUnit", "()Lcom/zaltavex/AmountUnit;");
				try {
					// If the runtime type equals ThresholdType, the instance is a plain wrapper
					// and the virtual call is used. Otherwise the instance is a managed subclass,
					// whose Java peer may override getAmountUnit and route the call back into this
					// property. The nonvirtual call on ThresholdClass runs the Java base
					// implementation instead, which prevents that loop. This branch fetches its
					// method ID on every call.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.AmountUnit> (JNIEnv.CallObjectMethod (Handle, id_getAmountUnit), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.AmountUnit> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAmountUnit", "()Lcom/zaltavex/AmountUnit;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Binds the setter to setAmountUnit with the signature (Lcom/zaltavex/AmountUnit;)V.
			// Java-side overrides reach managed code through the handler named in the attribute.
			[Register ("setAmountUnit", "(Lcom/zaltavex/AmountUnit;)V", "GetSetAmountUnit_Lcom_zaltavex_AmountUnit_Handler")]
			set {
				if (id_setAmountUnit_Lcom_zaltavex_AmountUnit_ == IntPtr.Zero)
					id_setAmountUnit_Lcom_zaltavex_AmountUnit_ = JNIEnv.GetMethodID (class_ref, "setAmountUnit", "(Lcom/zaltavex/AmountUnit;)V");
				try {
					// A single stack-allocated JValue holds the only argument. The stackalloc is
					// why the property is declared unsafe.
					JValue* __args = stackalloc JValue [1];
					// The JValue is built from the AmountUnit wrapper, so it carries that object's
					// Java handle and not a managed reference.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAmountUnit_Lcom_zaltavex_AmountUnit_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAmountUnit", "(Lcom/zaltavex/AmountUnit;)V"), __args);
				} finally {
					// GC.KeepAlive keeps value reachable until the Java call has returned. Without
					// it, the wrapper whose handle sits in __args could be collected during the
					// call.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Creates the callback delegate on first request and caches it in cb_getAmountUnit, so
		/// later requests return the same instance. JNINativeWrapper.CreateDelegate wraps
		/// n_GetAmountUnit so that it can be called from Java.
		/// </summary>
		static Delegate GetGetAmountUnitHandler ()
		{
			if (cb_getAmountUnit == null)
				cb_getAmountUnit = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAmountUnit);
			return cb_getAmountUnit;
		}

		/// <summary>
		/// Java enters here when it calls getAmountUnit on a managed subclass. The receiver is
		/// resolved with DoNotTransfer because the reference belongs to the JNI caller. Reading the
		/// virtual managed property lets any managed override supply the result.
		/// </summary>
		static IntPtr n_GetAmountUnit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a fresh local reference to the returned AmountUnit. Java
			// then owns that reference, independent of the managed wrapper's own handle.
			return JNIEnv.ToLocalJniHandle (__this.AmountUnit);
		}

		/// <summary>
		/// The delegate type is Action&lt;IntPtr, IntPtr, IntPtr&gt;: the JNI environment, the
		/// receiver and the argument handle, with no return value because the Java setter returns
		/// void.
		/// </summary>
		static Delegate GetSetAmountUnit_Lcom_zaltavex_AmountUnit_Handler ()
		{
			if (cb_setAmountUnit_Lcom_zaltavex_AmountUnit_ == null)
				cb_setAmountUnit_Lcom_zaltavex_AmountUnit_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAmountUnit_Lcom_zaltavex_AmountUnit_);
			return cb_setAmountUnit_Lcom_zaltavex_AmountUnit_;
		}

		/// <summary>
		/// This is the Java-to-managed setter path. Both the receiver and the argument are wrapped
		/// without taking ownership of their references, and the assignment goes through the
		/// virtual managed setter.
		/// </summary>
		static void n_SetAmountUnit_Lcom_zaltavex_AmountUnit_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Zaltavex.AmountUnit p0 = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.AmountUnit> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AmountUnit = p0;
		}
		/// <summary>
		/// AuthCode follows the string pattern. The getter converts the returned Java string, and
		/// the setter builds a Java string and frees it after the call.
		/// </summary>
		static IntPtr id_getAuthCode;
		static IntPtr id_setAuthCode_Ljava_lang_String_;
		public virtual unsafe string AuthCode {
			[Register ("getAuthCode", "()Ljava/lang/String;", "GetGetAuthCodeHandler")]
			get {
				if (id_getAuthCode == IntPtr.Zero)
					id_getAuthCode = JNIEnv.GetMethodID (class_ref, "getAuthCode", "()Ljava/lang/String;");
				try {
					// JNIEnv.GetString converts the returned Java string into a managed string.
					// With TransferLocalRef it also takes over the local reference the call
					// produced, so that reference is released rather than leaked.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAuthCode), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAuthCode", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setAuthCode", "(Ljava/lang/String;)V", "GetSetAuthCode_Ljava_lang_String_Handler")]
			set {
				if (id_setAuthCode_Ljava_lang_String_ == IntPtr.Zero)
					id_setAuthCode_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAuthCode", "(Ljava/lang/String;)V");
				// The Java string is created before the try block. That way the finally block
				// always has a reference to delete, even when the Java call throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAuthCode_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAuthCode", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deleting the local reference right away stops repeated setter calls from
					// piling up local references in the current JNI frame.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Lazily creates and caches the delegate around n_GetAuthCode, in the same way as the
		/// other handler methods.
		/// </summary>
		static Delegate GetGetAuthCodeHandler ()
		{
			if (cb_getAuthCode == null)
				cb_getAuthCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAuthCode);
			return cb_getAuthCode;
		}

		static IntPtr n_GetAuthCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewString returns a new local reference to a Java string built from the
			// managed value. Ownership of that reference passes to the Java caller.
			return JNIEnv.NewString (__this.AuthCode);
		}

		static Delegate GetSetAuthCode_Ljava_lang_String_Handler ()
		{
			if (cb_setAuthCode_Ljava_lang_String_ == null)
				cb_setAuthCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAuthCode_Ljava_lang_String_);
			return cb_setAuthCode_Ljava_lang_String_;
		}

		static void n_SetAuthCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer converts native_p0 without deleting it, because the argument reference
			// still belongs to the Java caller's frame.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AuthCode = p0;
		}
		/// <summary>
		/// AutoConfirm crosses JNI as a primitive Z (boolean), so neither direction has a reference
		/// to create, own or release.
		/// </summary>
		static IntPtr id_getAutoConfirm;
		static IntPtr id_setAutoConfirm_Z;
		public virtual unsafe bool AutoConfirm {
			[Register ("getAutoConfirm", "()Z", "GetGetAutoConfirmHandler")]
			get {
				if (id_getAutoConfirm == IntPtr.Zero)
					id_getAutoConfirm = JNIEnv.GetMethodID (class_ref, "getAutoConfirm", "()Z");
				try {
					// The boolean result comes back directly from CallBooleanMethod. For that
					// reason the finally block has nothing to clean up.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_getAutoConfirm);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAutoConfirm", "()Z"));
				} finally {
				}
			}
			[Register ("setAutoConfirm", "(Z)V", "GetSetAutoConfirm_ZHandler")]
			set {
				if (id_setAutoConfirm_Z == IntPtr.Zero)
					id_setAutoConfirm_Z = JNIEnv.GetMethodID (class_ref, "setAutoConfirm", "(Z)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// For a bool the JValue holds the value itself, so unlike the object setters
					// no KeepAlive is needed after the call.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAutoConfirm_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAutoConfirm", "(Z)V"), __args);
				} finally {
				}
			}
		}

		static Delegate GetGetAutoConfirmHandler ()
		{
			if (cb_getAutoConfirm == null)
				cb_getAutoConfirm = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetAutoConfirm);
			return cb_getAutoConfirm;
		}

		static bool n_GetAutoConfirm (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed value is handed straight back to Java with no conversion.
			return __this.AutoConfirm;
		}

		static Delegate GetSetAutoConfirm_ZHandler ()
		{
			if (cb_setAutoConfirm_Z == null)
				cb_setAutoConfirm_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAutoConfirm_Z);
			return cb_setAutoConfirm_Z;
		}

		/// <summary>
		/// The boolean argument arrives already marshalled as bool, so only the receiver has to be
		/// resolved before the assignment.
		/// </summary>
		static void n_SetAutoConfirm_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AutoConfirm = p0;
		}
		/// <summary>
		/// BatchReference uses the same string marshalling as AuthCode: a Java string is created
		/// for each set and freed in the finally block.
		/// </summary>
		static IntPtr id_getBatchReference;
		static IntPtr id_setBatchReference_Ljava_lang_String_;
		public virtual unsafe string BatchReference {
			[Register ("getBatchReference", "()Ljava/lang/String;", "GetGetBatchReferenceHandler")]
			get {
				if (id_getBatchReference == IntPtr.Zero)
					id_getBatchReference = JNIEnv.GetMethodID (class_ref, "getBatchReference", "()Ljava/lang/String;");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getBatchReference), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBatchReference", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setBatchReference", "(Ljava/lang/String;)V", "GetSetBatchReference_Ljava_lang_String_Handler")]
			set {
				if (id_setBatchReference_Ljava_lang_String_ == IntPtr.Zero)
					id_setBatchReference_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBatchReference", "(Ljava/lang/String;)V");
				// If JNIEnv.NewString throws, execution never reaches the try block, so there is
				// no reference to free.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setBatchReference_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBatchReference", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Every native_value created by the setter is released here, whether or not
					// the Java call succeeded.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetBatchReferenceHandler ()
		{
			if (cb_getBatchReference == null)
				cb_getBatchReference = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBatchReference);
			return cb_getBatchReference;
		}

		static IntPtr n_GetBatchReference (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The returned handle is a new local reference, created from the managed property on
			// every call.
			return JNIEnv.NewString (__this.BatchReference);
		}

		static Delegate GetSetBatchReference_Ljava_lang_String_Handler ()
		{
			if (cb_setBatchReference_Ljava_lang_String_ == null)
				cb_setBatchReference_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBatchReference_Ljava_lang_String_);
			return cb_setBatchReference_Ljava_lang_String_;
		}

		static void n_SetBatchReference_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string argument is read as a borrowed reference, and the managed setter receives
			// only the converted string.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BatchReference = p0;
		}
		/// <summary>
		/// CSC is a string property, marshalled exactly like BatchReference.
		/// </summary>
		static IntPtr id_getCSC;
		static IntPtr id_setCSC_Ljava_lang_String_;
		public virtual unsafe string CSC {
			[Register ("getCSC", "()Ljava/lang/String;", "GetGetCSCHandler")]
			get {
				if (id_getCSC == IntPtr.Zero)
					id_getCSC = JNIEnv.GetMethodID (class_ref, "getCSC", "()Ljava/lang/String;");
				try {
					// The ThresholdType comparison again chooses between the cached virtual method
					// ID and a nonvirtual call that looks up its ID on each call.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCSC), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCSC", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setCSC", "(Ljava/lang/String;)V", "GetSetCSC_Ljava_lang_String_Handler")]
			set {
				if (id_setCSC_Ljava_lang_String_ == IntPtr.Zero)
					id_setCSC_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCSC", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCSC_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCSC", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Freeing the local reference matters when many properties are set in one JNI
					// frame, because each setter call creates one.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetCSCHandler ()
		{
			if (cb_getCSC == null)
				cb_getCSC = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCSC);
			return cb_getCSC;
		}

		static IntPtr n_GetCSC (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CSC);
		}

		static Delegate GetSetCSC_Ljava_lang_String_Handler ()
		{
			if (cb_setCSC_Ljava_lang_String_ == null)
				cb_setCSC_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCSC_Ljava_lang_String_);
			return cb_setCSC_Ljava_lang_String_;
		}

		static void n_SetCSC_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CSC = p0;
		}
		/// <summary>
		/// CardEaseReference follows the same read/write string pattern, with one cached method ID
		/// for the getter and one for the setter.
		/// </summary>
		static IntPtr id_getCardEaseReference;
		static IntPtr id_setCardEaseReference_Ljava_lang_String_;
		public virtual unsafe string CardEaseReference {
			[Register ("getCardEaseReference", "()Ljava/lang/String;", "GetGetCardEaseReferenceHandler")]
			get {
				if (id_getCardEaseReference == IntPtr.Zero)
					id_getCardEaseReference = JNIEnv.GetMethodID (class_ref, "getCardEaseReference", "()Ljava/lang/String;");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCardEaseReference), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCardEaseReference", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setCardEaseReference", "(Ljava/lang/String;)V", "GetSetCardEaseReference_Ljava_lang_String_Handler")]
			set {
				if (id_setCardEaseReference_Ljava_lang_String_ == IntPtr.Zero)
					id_setCardEaseReference_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCardEaseReference", "(Ljava/lang/String;)V");
				// Only the setter creates a Java string; the getter converts the string returned
				// by Java instead.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCardEaseReference_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCardEaseReference", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetCardEaseReferenceHandler ()
		{
			if (cb_getCardEaseReference == null)
				cb_getCardEaseReference = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardEaseReference);
			return cb_getCardEaseReference;
		}

		static IntPtr n_GetCardEaseReference (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed property value, including any managed override, is turned into a new
			// Java string for the caller.
			return JNIEnv.NewString (__this.CardEaseReference);
		}

		static Delegate GetSetCardEaseReference_Ljava_lang_String_Handler ()
		{
			if (cb_setCardEaseReference_Ljava_lang_String_ == null)
				cb_setCardEaseReference_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCardEaseReference_Ljava_lang_String_);
			return cb_setCardEaseReference_Ljava_lang_String_;
		}

		static void n_SetCardEaseReference_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CardEaseReference = p0;
		}
		/// <summary>
		/// CardEaseXMLVersion is read-only: it has only a getter method ID and only a getter
		/// callback.
		/// </summary>
		static IntPtr id_getCardEaseXMLVersion;
		/// <summary>
		/// The getter passes no arguments and so uses no stackalloc, which is why this property
		/// lacks the unsafe modifier.
		/// </summary>
		public virtual string CardEaseXMLVersion {
			[Register ("getCardEaseXMLVersion", "()Ljava/lang/String;", "GetGetCardEaseXMLVersionHandler")]
			get {
				if (id_getCardEaseXMLVersion == IntPtr.Zero)
					id_getCardEaseXMLVersion = JNIEnv.GetMethodID (class_ref, "getCardEaseXMLVersion", "()Ljava/lang/String;");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCardEaseXMLVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCardEaseXMLVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetCardEaseXMLVersionHandler ()
		{
			if (cb_getCardEaseXMLVersion == null)
				cb_getCardEaseXMLVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardEaseXMLVersion);
			return cb_getCardEaseXMLVersion;
		}

		static IntPtr n_GetCardEaseXMLVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java reads this value through the managed getter, so a managed override decides what
			// string Java receives.
			return JNIEnv.NewString (__this.CardEaseXMLVersion);
		}
		/// <summary>
		/// CardHash is another read/write string property marshalled like CSC.
		/// </summary>
		static IntPtr id_getCardHash;
		static IntPtr id_setCardHash_Ljava_lang_String_;
		public virtual unsafe string CardHash {
			[Register ("getCardHash", "()Ljava/lang/String;", "GetGetCardHashHandler")]
			get {
				if (id_getCardHash == IntPtr.Zero)
					id_getCardHash = JNIEnv.GetMethodID (class_ref, "getCardHash", "()Ljava/lang/String;");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCardHash), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCardHash", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setCardHash", "(Ljava/lang/String;)V", "GetSetCardHash_Ljava_lang_String_Handler")]
			set {
				if (id_setCardHash_Ljava_lang_String_ == IntPtr.Zero)
					id_setCardHash_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCardHash", "(Ljava/lang/String;)V");
				// native_value is a local reference owned by this setter, and it is deleted in the
				// finally block below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCardHash_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCardHash", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetCardHashHandler ()
		{
			if (cb_getCardHash == null)
				cb_getCardHash = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardHash);
			return cb_getCardHash;
		}

		static IntPtr n_GetCardHash (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a new local Java string handle for the caller.
			return JNIEnv.NewString (__this.CardHash);
		}

		static Delegate GetSetCardHash_Ljava_lang_String_Handler ()
		{
			if (cb_setCardHash_Ljava_lang_String_ == null)
				cb_setCardHash_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCardHash_Ljava_lang_String_);
			return cb_setCardHash_Ljava_lang_String_;
		}

		static void n_SetCardHash_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CardHash = p0;
		}
		/// <summary>
		/// CardHolderAddress marshals an Address object in the same way AmountUnit marshals its
		/// object. Results are wrapped with TransferLocalRef, and arguments are kept alive during
		/// the call.
		/// </summary>
		static IntPtr id_getCardHolderAddress;
		static IntPtr id_setCardHolderAddress_Lcom_zaltavex_Address_;
		public virtual unsafe global::Com.Zaltavex.Address CardHolderAddress {
			[Register ("getCardHolderAddress", "()Lcom/zaltavex/Address;", "GetGetCardHolderAddressHandler")]
			get {
				if (id_getCardHolderAddress == IntPtr.Zero)
					id_getCardHolderAddress = JNIEnv.GetMethodID (class_ref, "getCardHolderAddress", "()Lcom/zaltavex/Address;");
				try {
					// GetObject wraps the returned handle as an Address and takes ownership of the
					// local reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Address> (JNIEnv.CallObjectMethod (Handle, id_getCardHolderAddress), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Address> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCardHolderAddress", "()Lcom/zaltavex/Address;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setCardHolderAddress", "(Lcom/zaltavex/Address;)V", "GetSetCardHolderAddress_Lcom_zaltavex_Address_Handler")]
			set {
				if (id_setCardHolderAddress_Lcom_zaltavex_Address_ == IntPtr.Zero)
					id_setCardHolderAddress_Lcom_zaltavex_Address_ = JNIEnv.GetMethodID (class_ref, "setCardHolderAddress", "(Lcom/zaltavex/Address;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCardHolderAddress_Lcom_zaltavex_Address_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCardHolderAddress", "(Lcom/zaltavex/Address;)V"), __args);
				} finally {
					// The Address wrapper is kept reachable until the Java call has finished with
					// its handle.
					GC.KeepAlive (value);
				}
			}
		}

		static Delegate GetGetCardHolderAddressHandler ()
		{
			if (cb_getCardHolderAddress == null)
				cb_getCardHolderAddress = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardHolderAddress);
			return cb_getCardHolderAddress;
		}

		static IntPtr n_GetCardHolderAddress (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java receives its own local reference to the Address returned by the managed
			// property.
			return JNIEnv.ToLocalJniHandle (__this.CardHolderAddress);
		}

		static Delegate GetSetCardHolderAddress_Lcom_zaltavex_Address_Handler ()
		{
			if (cb_setCardHolderAddress_Lcom_zaltavex_Address_ == null)
				cb_setCardHolderAddress_Lcom_zaltavex_Address_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCardHolderAddress_Lcom_zaltavex_Address_);
			return cb_setCardHolderAddress_Lcom_zaltavex_Address_;
		}

		static void n_SetCardHolderAddress_Lcom_zaltavex_Address_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Address handle is wrapped with DoNotTransfer, since Java still owns the
			// argument reference.
			global::Com.Zaltavex.Address p0 = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Address> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CardHolderAddress = p0;
		}

		/// <summary>
		/// CardHolderEmailAddresses has a callback delegate that is created once and cached, in the
		/// same way as the others.
		/// </summary>
		static Delegate GetGetCardHolderEmailAddressesHandler ()
		{
			if (cb_getCardHolderEmailAddresses == null)
				cb_getCardHolderEmailAddresses = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardHolderEmailAddresses);
			return cb_getCardHolderEmailAddresses;
		}

		static IntPtr n_GetCardHolderEmailAddresses (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList<EmailAddress>.ToLocalJniHandle turns the managed collection returned by the
			// property into a local JNI handle to a Java list, which is what the Java caller
			// receives.
			return global::Android.Runtime.JavaList<global::Com.Zaltavex.EmailAddress>.ToLocalJniHandle (__this.CardHolderEmailAddresses);
		}
	}
}
