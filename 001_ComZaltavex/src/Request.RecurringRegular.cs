/*
 * Exposes the recurring-payment settings of a Java Request object as .NET properties and lets Java
 * call back into managed overrides of them. Each property accessor caches a JNI method ID, then
 * calls the Java getter or setter on Handle: a virtual call when the instance is exactly the bound
 * type, and a nonvirtual call on ThresholdClass otherwise. In the other direction, each
 * Get…Handler method lazily builds and caches a delegate around a static n_ method, and the
 * Register attributes name those handlers so the runtime can bind them. The n_ methods turn raw
 * JNI handles into managed objects, run the managed property and convert the result back. Strings
 * cross as java.lang.String local references, objects as wrapped peers, and the int count as a
 * plain primitive.
 */
using System;
using Android.Runtime;

namespace Com.Zaltavex {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']"
	public partial class Request : global::Java.Lang.Object {

		/// <summary>
		/// Entry point for Java when a managed subclass overrides the amount-unit getter. It
		/// resolves the managed wrapper for the incoming this handle, reads the managed property
		/// and hands the result back as a fresh local JNI reference for the Java caller.
		/// </summary>
		static IntPtr n_GetRecurringRegularAmountUnit (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the this reference belongs to the JNI call frame, and
			// releasing it here would invalidate it for the caller.
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RecurringRegularAmountUnit);
		}

		/// <summary>
		/// Creates the setter delegate only on first use and keeps it in a static field, so every
		/// later request returns the same delegate instance. The Action signature mirrors the
		/// native callback: JNI environment, this handle and one object handle.
		/// </summary>
		static Delegate GetSetRecurringRegularAmountUnit_Lcom_zaltavex_AmountUnit_Handler ()
		{
			if (cb_setRecurringRegularAmountUnit_Lcom_zaltavex_AmountUnit_ == null)
				cb_setRecurringRegularAmountUnit_Lcom_zaltavex_AmountUnit_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRecurringRegularAmountUnit_Lcom_zaltavex_AmountUnit_);
			return cb_setRecurringRegularAmountUnit_Lcom_zaltavex_AmountUnit_;
		}

		/// <summary>
		/// Java-to-managed path for the amount-unit setter: both handles are wrapped without taking
		/// ownership, and the managed property setter then runs. An override in a subclass
		/// therefore receives the call.
		/// </summary>
		static void n_SetRecurringRegularAmountUnit_Lcom_zaltavex_AmountUnit_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference is owned by Java's caller, so the wrapper only borrows it.
			global::Com.Zaltavex.AmountUnit p0 = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.AmountUnit> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RecurringRegularAmountUnit = p0;
		}

#pragma warning disable 0169
		/// <summary>
		/// Reads and writes the Java-side amount unit; the value lives in the Java object, not in
		/// any managed field.
		/// </summary>
		public virtual unsafe global::Com.Zaltavex.AmountUnit RecurringRegularAmountUnit {
			// Binds the getter to Java method getRecurringRegularAmountUnit, which takes no
			// arguments and returns an AmountUnit. The third string names the handler method that
			// supplies the native callback for overrides.
			[global::Android.Runtime.Register ("getRecurringRegularAmountUnit", "()Lcom/zaltavex/AmountUnit;", "GetGetRecurringRegularAmountUnitHandler")]
			get {
				// Looks the method ID up against class_ref once and reuses it on every later call,
				// since method IDs stay valid while the class is loaded.
				if (id_getRecurringRegularAmountUnit == IntPtr.Zero)
					id_getRecurringRegularAmountUnit = JNIEnv.GetMethodID (class_ref, "getRecurringRegularAmountUnit", "()Lcom/zaltavex/AmountUnit;");
				// When the runtime type is exactly the bound type, a virtual Java call is used.
				// For a managed subclass, a virtual call would dispatch back into the managed
				// override and could recurse, so the Java implementation on ThresholdClass is
				// called nonvirtually. The returned local reference is handed to the wrapper with
				// TransferLocalRef, which takes it over.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.AmountUnit> (JNIEnv.CallObjectMethod  (Handle, id_getRecurringRegularAmountUnit), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.AmountUnit> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRecurringRegularAmountUnit", "()Lcom/zaltavex/AmountUnit;")), JniHandleOwnership.TransferLocalRef);
			}
			// Setter signature: one AmountUnit argument, void return.
			[global::Android.Runtime.Register ("setRecurringRegularAmountUnit", "(Lcom/zaltavex/AmountUnit;)V", "GetSetRecurringRegularAmountUnit_Lcom_zaltavex_AmountUnit_Handler")]
			set {
				if (id_setRecurringRegularAmountUnit_Lcom_zaltavex_AmountUnit_ == IntPtr.Zero)
					id_setRecurringRegularAmountUnit_Lcom_zaltavex_AmountUnit_ = JNIEnv.GetMethodID (class_ref, "setRecurringRegularAmountUnit", "(Lcom/zaltavex/AmountUnit;)V");
				// One-slot argument array on the stack; it only has to live for the duration of
				// the JNI call below.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod  (Handle, id_setRecurringRegularAmountUnit_Lcom_zaltavex_AmountUnit_, __args);
					// Keeps the managed wrapper reachable until the Java call returns, so the
					// handle placed in __args cannot be collected and released mid-call.
					GC.KeepAlive (value);
				} else {
					// Unlike the cached ID above, this method ID is looked up on ThresholdClass on
					// every call through the subclass path.
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRecurringRegularAmountUnit", "(Lcom/zaltavex/AmountUnit;)V"), __args);
					GC.KeepAlive (value);
				}
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Builds and caches the end-date getter callback once; the Func returns IntPtr because the
		/// result travels to Java as a string handle.
		/// </summary>
		static Delegate GetGetRecurringRegularEndDateHandler ()
		{
			if (cb_getRecurringRegularEndDate == null)
				cb_getRecurringRegularEndDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRecurringRegularEndDate);
			return cb_getRecurringRegularEndDate;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides the end-date getter.
		/// </summary>
		static IntPtr n_GetRecurringRegularEndDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString converts the managed string into a new java.lang.String local reference,
			// which becomes the return value of the native method.
			return JNIEnv.NewString (__this.RecurringRegularEndDate);
		}

		/// <summary>
		/// Caches the end-date setter callback; its third parameter is the incoming
		/// java.lang.String handle.
		/// </summary>
		static Delegate GetSetRecurringRegularEndDate_Ljava_lang_String_Handler ()
		{
			if (cb_setRecurringRegularEndDate_Ljava_lang_String_ == null)
				cb_setRecurringRegularEndDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRecurringRegularEndDate_Ljava_lang_String_);
			return cb_setRecurringRegularEndDate_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed end-date setter: the Java string is copied into a managed string before
		/// the property runs.
		/// </summary>
		static void n_SetRecurringRegularEndDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString with DoNotTransfer reads the Java string without releasing the caller's
			// reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RecurringRegularEndDate = p0;
		}

#pragma warning disable 0169
		/// <summary>
		/// End date stored on the Java object as a plain string; no parsing or validation happens
		/// on this side.
		/// </summary>
		public virtual unsafe string RecurringRegularEndDate {
			[global::Android.Runtime.Register ("getRecurringRegularEndDate", "()Ljava/lang/String;", "GetGetRecurringRegularEndDateHandler")]
			get {
				// Cached on first read, exactly as for the other getters.
				if (id_getRecurringRegularEndDate == IntPtr.Zero)
					id_getRecurringRegularEndDate = JNIEnv.GetMethodID (class_ref, "getRecurringRegularEndDate", "()Ljava/lang/String;");
				// GetString with TransferLocalRef converts the returned handle to a managed string
				// and frees that local reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRecurringRegularEndDate), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRecurringRegularEndDate", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Setter signature: takes a java.lang.String, returns void.
			[global::Android.Runtime.Register ("setRecurringRegularEndDate", "(Ljava/lang/String;)V", "GetSetRecurringRegularEndDate_Ljava_lang_String_Handler")]
			set {
				if (id_setRecurringRegularEndDate_Ljava_lang_String_ == IntPtr.Zero)
					id_setRecurringRegularEndDate_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setRecurringRegularEndDate", "(Ljava/lang/String;)V");
				// Creates a Java string copy of value as a local reference that this method owns
				// and must free.
				IntPtr native_value = JNIEnv.NewString (value);
				// The try ensures the local reference is released even when the Java call throws,
				// which keeps local references from piling up in long-running native frames.
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setRecurringRegularEndDate_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRecurringRegularEndDate", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Frees the string handle created above; the Java side keeps its own reference
					// if it stored the value.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the end-date-format getter callback on first request.
		/// </summary>
		static Delegate GetGetRecurringRegularEndDateFormatHandler ()
		{
			if (cb_getRecurringRegularEndDateFormat == null)
				cb_getRecurringRegularEndDateFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRecurringRegularEndDateFormat);
			return cb_getRecurringRegularEndDateFormat;
		}

		/// <summary>
		/// Managed override path: the result is converted to a new Java string that the Java caller
		/// receives.
		/// </summary>
		static IntPtr n_GetRecurringRegularEndDateFormat (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.RecurringRegularEndDateFormat);
		}

		/// <summary>
		/// Same lazy caching as the other setter handlers, applied to the end-date format.
		/// </summary>
		static Delegate GetSetRecurringRegularEndDateFormat_Ljava_lang_String_Handler ()
		{
			if (cb_setRecurringRegularEndDateFormat_Ljava_lang_String_ == null)
				cb_setRecurringRegularEndDateFormat_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRecurringRegularEndDateFormat_Ljava_lang_String_);
			return cb_setRecurringRegularEndDateFormat_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the incoming Java string and assigns it through the managed property.
		/// </summary>
		static void n_SetRecurringRegularEndDateFormat_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RecurringRegularEndDateFormat = p0;
		}

#pragma warning disable 0169
		/// <summary>
		/// Format string paired with the end date, held on the Java object; this code never
		/// interprets it.
		/// </summary>
		public virtual unsafe string RecurringRegularEndDateFormat {
			[global::Android.Runtime.Register ("getRecurringRegularEndDateFormat", "()Ljava/lang/String;", "GetGetRecurringRegularEndDateFormatHandler")]
			get {
				// Method ID resolved once against class_ref.
				if (id_getRecurringRegularEndDateFormat == IntPtr.Zero)
					id_getRecurringRegularEndDateFormat = JNIEnv.GetMethodID (class_ref, "getRecurringRegularEndDateFormat", "()Ljava/lang/String;");
				// Virtual call for the bound type, nonvirtual for managed subclasses, for the same
				// recursion reason as the other getters.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRecurringRegularEndDateFormat), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRecurringRegularEndDateFormat", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Setter signature: one java.lang.String argument, void return.
			[global::Android.Runtime.Register ("setRecurringRegularEndDateFormat", "(Ljava/lang/String;)V", "GetSetRecurringRegularEndDateFormat_Ljava_lang_String_Handler")]
			set {
				if (id_setRecurringRegularEndDateFormat_Ljava_lang_String_ == IntPtr.Zero)
					id_setRecurringRegularEndDateFormat_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setRecurringRegularEndDateFormat", "(Ljava/lang/String;)V");
				// Local reference owned by this setter until the finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// The call selection mirrors the getter: the subclass path bypasses managed
					// overrides by targeting ThresholdClass.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setRecurringRegularEndDateFormat_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRecurringRegularEndDateFormat", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Releases the temporary string handle on every exit path.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the frequency getter callback, which returns an object handle.
		/// </summary>
		static Delegate GetGetRecurringRegularFrequencyHandler ()
		{
			if (cb_getRecurringRegularFrequency == null)
				cb_getRecurringRegularFrequency = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRecurringRegularFrequency);
			return cb_getRecurringRegularFrequency;
		}

		/// <summary>
		/// Reached from Java when a managed subclass overrides the frequency getter.
		/// </summary>
		static IntPtr n_GetRecurringRegularFrequency (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle produces a new local reference to the Java peer of the managed
			// result, suitable as the native method's return value.
			return JNIEnv.ToLocalJniHandle (__this.RecurringRegularFrequency);
		}

		/// <summary>
		/// Lazily creates and caches the frequency setter callback.
		/// </summary>
		static Delegate GetSetRecurringRegularFrequency_Lcom_zaltavex_Frequency_Handler ()
		{
			if (cb_setRecurringRegularFrequency_Lcom_zaltavex_Frequency_ == null)
				cb_setRecurringRegularFrequency_Lcom_zaltavex_Frequency_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRecurringRegularFrequency_Lcom_zaltavex_Frequency_);
			return cb_setRecurringRegularFrequency_Lcom_zaltavex_Frequency_;
		}

		/// <summary>
		/// Wraps the Java Frequency argument without taking ownership and passes it to the managed
		/// setter.
		/// </summary>
		static void n_SetRecurringRegularFrequency_Lcom_zaltavex_Frequency_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Zaltavex.Frequency p0 = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Frequency> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RecurringRegularFrequency = p0;
		}

#pragma warning disable 0169
		/// <summary>
		/// Frequency of the recurring schedule, read and written on the Java object.
		/// </summary>
		public virtual unsafe global::Com.Zaltavex.Frequency RecurringRegularFrequency {
			[global::Android.Runtime.Register ("getRecurringRegularFrequency", "()Lcom/zaltavex/Frequency;", "GetGetRecurringRegularFrequencyHandler")]
			get {
				// Cached method-ID lookup, reused across instances because the field is shared.
				if (id_getRecurringRegularFrequency == IntPtr.Zero)
					id_getRecurringRegularFrequency = JNIEnv.GetMethodID (class_ref, "getRecurringRegularFrequency", "()Lcom/zaltavex/Frequency;");
				// The Frequency wrapper takes over the returned local reference via
				// TransferLocalRef.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Frequency> (JNIEnv.CallObjectMethod  (Handle, id_getRecurringRegularFrequency), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Frequency> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRecurringRegularFrequency", "()Lcom/zaltavex/Frequency;")), JniHandleOwnership.TransferLocalRef);
			}
			// Setter signature: one Frequency argument, void return.
			[global::Android.Runtime.Register ("setRecurringRegularFrequency", "(Lcom/zaltavex/Frequency;)V", "GetSetRecurringRegularFrequency_Lcom_zaltavex_Frequency_Handler")]
			set {
				if (id_setRecurringRegularFrequency_Lcom_zaltavex_Frequency_ == IntPtr.Zero)
					id_setRecurringRegularFrequency_Lcom_zaltavex_Frequency_ = JNIEnv.GetMethodID (class_ref, "setRecurringRegularFrequency", "(Lcom/zaltavex/Frequency;)V");
				// A stack-allocated single-argument array, as in the amount-unit setter.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod  (Handle, id_setRecurringRegularFrequency_Lcom_zaltavex_Frequency_, __args);
					// Holds value alive past the Java call so its handle stays valid while Java
					// uses it.
					GC.KeepAlive (value);
				} else {
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRecurringRegularFrequency", "(Lcom/zaltavex/Frequency;)V"), __args);
					GC.KeepAlive (value);
				}
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the frequency-rounding getter callback on first request.
		/// </summary>
		static Delegate GetGetRecurringRegularFrequencyRoundingHandler ()
		{
			if (cb_getRecurringRegularFrequencyRounding == null)
				cb_getRecurringRegularFrequencyRounding = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRecurringRegularFrequencyRounding);
			return cb_getRecurringRegularFrequencyRounding;
		}

		/// <summary>
		/// Managed override path for the rounding getter: returns a new local reference to the
		/// result's Java peer.
		/// </summary>
		static IntPtr n_GetRecurringRegularFrequencyRounding (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RecurringRegularFrequencyRounding);
		}

		/// <summary>
		/// Creates the rounding setter delegate once and reuses it.
		/// </summary>
		static Delegate GetSetRecurringRegularFrequencyRounding_Lcom_zaltavex_FrequencyRounding_Handler ()
		{
			if (cb_setRecurringRegularFrequencyRounding_Lcom_zaltavex_FrequencyRounding_ == null)
				cb_setRecurringRegularFrequencyRounding_Lcom_zaltavex_FrequencyRounding_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRecurringRegularFrequencyRounding_Lcom_zaltavex_FrequencyRounding_);
			return cb_setRecurringRegularFrequencyRounding_Lcom_zaltavex_FrequencyRounding_;
		}

		/// <summary>
		/// The Java argument is borrowed, wrapped, and passed to the managed property.
		/// </summary>
		static void n_SetRecurringRegularFrequencyRounding_Lcom_zaltavex_FrequencyRounding_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Zaltavex.FrequencyRounding p0 = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.FrequencyRounding> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RecurringRegularFrequencyRounding = p0;
		}

#pragma warning disable 0169
		/// <summary>
		/// Rounding setting for the frequency, stored on the Java object.
		/// </summary>
		public virtual unsafe global::Com.Zaltavex.FrequencyRounding RecurringRegularFrequencyRounding {
			[global::Android.Runtime.Register ("getRecurringRegularFrequencyRounding", "()Lcom/zaltavex/FrequencyRounding;", "GetGetRecurringRegularFrequencyRoundingHandler")]
			get {
				// Method ID looked up once and cached.
				if (id_getRecurringRegularFrequencyRounding == IntPtr.Zero)
					id_getRecurringRegularFrequencyRounding = JNIEnv.GetMethodID (class_ref, "getRecurringRegularFrequencyRounding", "()Lcom/zaltavex/FrequencyRounding;");
				// Same virtual or nonvirtual dispatch rule as the other getters; the wrapper owns
				// the returned reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.FrequencyRounding> (JNIEnv.CallObjectMethod  (Handle, id_getRecurringRegularFrequencyRounding), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.FrequencyRounding> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRecurringRegularFrequencyRounding", "()Lcom/zaltavex/FrequencyRounding;")), JniHandleOwnership.TransferLocalRef);
			}
			// Setter signature: one FrequencyRounding argument, void return.
			[global::Android.Runtime.Register ("setRecurringRegularFrequencyRounding", "(Lcom/zaltavex/FrequencyRounding;)V", "GetSetRecurringRegularFrequencyRounding_Lcom_zaltavex_FrequencyRounding_Handler")]
			set {
				if (id_setRecurringRegularFrequencyRounding_Lcom_zaltavex_FrequencyRounding_ == IntPtr.Zero)
					id_setRecurringRegularFrequencyRounding_Lcom_zaltavex_FrequencyRounding_ = JNIEnv.GetMethodID (class_ref, "setRecurringRegularFrequencyRounding", "(Lcom/zaltavex/FrequencyRounding;)V");
				// Argument slot for the single JNI parameter.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod  (Handle, id_setRecurringRegularFrequencyRounding_Lcom_zaltavex_FrequencyRounding_, __args);
					// Keeps the managed rounding object alive until the call completes.
					GC.KeepAlive (value);
				} else {
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRecurringRegularFrequencyRounding", "(Lcom/zaltavex/FrequencyRounding;)V"), __args);
					GC.KeepAlive (value);
				}
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// The callback returns a plain int, because primitives cross JNI directly with no handle
		/// conversion.
		/// </summary>
		static Delegate GetGetRecurringRegularMaximumPaymentsHandler ()
		{
			if (cb_getRecurringRegularMaximumPayments == null)
				cb_getRecurringRegularMaximumPayments = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRecurringRegularMaximumPayments);
			return cb_getRecurringRegularMaximumPayments;
		}

		/// <summary>
		/// Managed override path for the maximum-payments getter; the int goes straight back to
		/// Java.
		/// </summary>
		static int n_GetRecurringRegularMaximumPayments (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RecurringRegularMaximumPayments;
		}

		/// <summary>
		/// Caches the int setter callback; the third Action parameter is the raw int rather than a
		/// handle.
		/// </summary>
		static Delegate GetSetRecurringRegularMaximumPayments_IHandler ()
		{
			if (cb_setRecurringRegularMaximumPayments_I == null)
				cb_setRecurringRegularMaximumPayments_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRecurringRegularMaximumPayments_I);
			return cb_setRecurringRegularMaximumPayments_I;
		}

		/// <summary>
		/// The int argument needs no wrapping, so it is assigned directly through the managed
		/// property.
		/// </summary>
		static void n_SetRecurringRegularMaximumPayments_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RecurringRegularMaximumPayments = p0;
		}

#pragma warning disable 0169
		/// <summary>
		/// Maximum number of payments held on the Java object; this code applies no range check, so
		/// any int, including zero or negative values, is passed through.
		/// </summary>
		public virtual unsafe int RecurringRegularMaximumPayments {
			// Getter signature "()I": no arguments, returns a Java int.
			[global::Android.Runtime.Register ("getRecurringRegularMaximumPayments", "()I", "GetGetRecurringRegularMaximumPaymentsHandler")]
			get {
				if (id_getRecurringRegularMaximumPayments == IntPtr.Zero)
					id_getRecurringRegularMaximumPayments = JNIEnv.GetMethodID (class_ref, "getRecurringRegularMaximumPayments", "()I");
				// CallIntMethod returns the value directly, with no reference to release.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getRecurringRegularMaximumPayments);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRecurringRegularMaximumPayments", "()I"));
			}
			// Setter signature "(I)V": takes an int, returns void.
			[global::Android.Runtime.Register ("setRecurringRegularMaximumPayments", "(I)V", "GetSetRecurringRegularMaximumPayments_IHandler")]
			set {
				if (id_setRecurringRegularMaximumPayments_I == IntPtr.Zero)
					id_setRecurringRegularMaximumPayments_I = JNIEnv.GetMethodID (class_ref, "setRecurringRegularMaximumPayments", "(I)V");
				// The int is stored by value in the JValue, so no KeepAlive is needed afterwards.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setRecurringRegularMaximumPayments_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRecurringRegularMaximumPayments", "(I)V"), __args);
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the start-date getter callback on first request.
		/// </summary>
		static Delegate GetGetRecurringRegularStartDateHandler ()
		{
			if (cb_getRecurringRegularStartDate == null)
				cb_getRecurringRegularStartDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRecurringRegularStartDate);
			return cb_getRecurringRegularStartDate;
		}

		/// <summary>
		/// Entry point from Java for an overridden start-date getter.
		/// </summary>
		static IntPtr n_GetRecurringRegularStartDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed string as a new Java string local reference.
			return JNIEnv.NewString (__this.RecurringRegularStartDate);
		}

		/// <summary>
		/// Lazily builds and stores the start-date setter callback.
		/// </summary>
		static Delegate GetSetRecurringRegularStartDate_Ljava_lang_String_Handler ()
		{
			if (cb_setRecurringRegularStartDate_Ljava_lang_String_ == null)
				cb_setRecurringRegularStartDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRecurringRegularStartDate_Ljava_lang_String_);
			return cb_setRecurringRegularStartDate_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java start-date string and assigns it through the managed property.
		/// </summary>
		static void n_SetRecurringRegularStartDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RecurringRegularStartDate = p0;
		}

#pragma warning disable 0169
		/// <summary>
		/// Start date held as a string on the Java object, passed through unparsed.
		/// </summary>
		public virtual unsafe string RecurringRegularStartDate {
			[global::Android.Runtime.Register ("getRecurringRegularStartDate", "()Ljava/lang/String;", "GetGetRecurringRegularStartDateHandler")]
			get {
				// Method ID looked up once against class_ref.
				if (id_getRecurringRegularStartDate == IntPtr.Zero)
					id_getRecurringRegularStartDate = JNIEnv.GetMethodID (class_ref, "getRecurringRegularStartDate", "()Ljava/lang/String;");
				// Virtual call for the exact bound type; nonvirtual via ThresholdClass for
				// subclasses. The result's local reference is freed during conversion.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRecurringRegularStartDate), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRecurringRegularStartDate", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Setter signature: one java.lang.String argument, void return.
			[global::Android.Runtime.Register ("setRecurringRegularStartDate", "(Ljava/lang/String;)V", "GetSetRecurringRegularStartDate_Ljava_lang_String_Handler")]
			set {
				if (id_setRecurringRegularStartDate_Ljava_lang_String_ == IntPtr.Zero)
					id_setRecurringRegularStartDate_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setRecurringRegularStartDate", "(Ljava/lang/String;)V");
				// Temporary Java string owned by this setter.
				IntPtr native_value = JNIEnv.NewString (value);
				// Release is placed in finally so that a failing Java call still frees the handle.
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setRecurringRegularStartDate_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRecurringRegularStartDate", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Frees the temporary string reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the start-date-format getter callback once.
		/// </summary>
		static Delegate GetGetRecurringRegularStartDateFormatHandler ()
		{
			if (cb_getRecurringRegularStartDateFormat == null)
				cb_getRecurringRegularStartDateFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRecurringRegularStartDateFormat);
			return cb_getRecurringRegularStartDateFormat;
		}

		/// <summary>
		/// Managed override path: the format string goes back to Java as a new string handle.
		/// </summary>
		static IntPtr n_GetRecurringRegularStartDateFormat (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.RecurringRegularStartDateFormat);
		}

		/// <summary>
		/// Creates and caches the start-date-format setter callback.
		/// </summary>
		static Delegate GetSetRecurringRegularStartDateFormat_Ljava_lang_String_Handler ()
		{
			if (cb_setRecurringRegularStartDateFormat_Ljava_lang_String_ == null)
				cb_setRecurringRegularStartDateFormat_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRecurringRegularStartDateFormat_Ljava_lang_String_);
			return cb_setRecurringRegularStartDateFormat_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for the start-date-format setter.
		/// </summary>
		static void n_SetRecurringRegularStartDateFormat_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Borrowed read of the Java string; the caller keeps ownership of native_p0.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RecurringRegularStartDateFormat = p0;
		}
	}
}
