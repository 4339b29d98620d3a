/*
 * Exposes properties of a Java request object to managed code, each getter and setter forwarding
 * to the Java accessor of the same name through JNI. Each accessor resolves its Java method ID
 * once and caches it in a static field. It then calls Java either virtually or, for managed
 * subclasses, nonvirtually on the bound class. The paired static handler factories and n_
 * callbacks run the other way: when Java invokes an accessor on an instance backed by a managed
 * subclass, they wrap the Java arguments, run the managed property, and hand the result back to
 * Java as a JNI reference. String values are converted to and from Java strings. Object values
 * travel as the Java handles of their wrappers.
 */
using System;
using Android.Runtime;

namespace Com.Zaltavex {

	public partial class Request : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/field[@name='ThreeDSecureCardHolderEnrolled']"
		public virtual unsafe global::Com.Zaltavex.ThreeDSecureCardHolderEnrolled ThreeDSecureCardHolderEnrolled {
			// The attribute binds this getter to the Java method name and its JNI signature. Its
			// third argument names the static handler factory the runtime looks up by name when a
			// managed subclass overrides this getter. Renaming that factory without updating this
			// string breaks the link.
			[Register ("getThreeDSecureCardHolderEnrolled", "()Lcom/zaltavex/ThreeDSecureCardHolderEnrolled;", "GetGetThreeDSecureCardHolderEnrolledHandler")]
			get {
				// A zero ID means the method has not been resolved yet. It is looked up once
				// against class_ref and then reused by every instance, since a JNI method ID
				// belongs to the class, not to an object.
				if (id_getThreeDSecureCardHolderEnrolled == IntPtr.Zero)
					id_getThreeDSecureCardHolderEnrolled = JNIEnv.GetMethodID (class_ref, "getThreeDSecureCardHolderEnrolled", "()Lcom/zaltavex/ThreeDSecureCardHolderEnrolled;");
				// When the runtime type is exactly the bound type, a normal virtual call lets Java
				// pick the implementation. For a managed subclass, the nonvirtual call on
				// ThresholdClass runs the Java base implementation directly. Otherwise Java would
				// dispatch back into the managed override, which would call here again without
				// end.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ThreeDSecureCardHolderEnrolled> (JNIEnv.CallObjectMethod  (Handle, id_getThreeDSecureCardHolderEnrolled), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ThreeDSecureCardHolderEnrolled> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getThreeDSecureCardHolderEnrolled", "()Lcom/zaltavex/ThreeDSecureCardHolderEnrolled;")), JniHandleOwnership.TransferLocalRef);
			}

			// Binds the setter to its Java name and signature. The third argument names the
			// handler factory used when a managed subclass overrides this setter.
			[Register ("setThreeDSecureCardHolderEnrolled", "(Lcom/zaltavex/ThreeDSecureCardHolderEnrolled;)V", "GetSetThreeDSecureCardHolderEnrolled_Lcom_zaltavex_ThreeDSecureCardHolderEnrolled_Handler")]
			set {
				// The setter has its own cached ID, separate from the getter's, because the name
				// and signature differ.
				if (id_setThreeDSecureCardHolderEnrolled_Lcom_zaltavex_ThreeDSecureCardHolderEnrolled_ == IntPtr.Zero)
					id_setThreeDSecureCardHolderEnrolled_Lcom_zaltavex_ThreeDSecureCardHolderEnrolled_ = JNIEnv.GetMethodID (class_ref, "setThreeDSecureCardHolderEnrolled", "(Lcom/zaltavex/ThreeDSecureCardHolderEnrolled;)V");
				// One slot matches the single parameter in the signature. The array lives on the
				// stack only for the duration of this call, so no managed allocation is needed.
				JValue* __args = stackalloc JValue [1];
				// The JValue carries the Java handle of the wrapper passed in, not a copy of the
				// object.
				__args [0] = new JValue (value);
				// This is the same dispatch split as the getter. On the subclass branch the method
				// ID is looked up on every call, because only the bound-class ID is cached.
				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod  (Handle, id_setThreeDSecureCardHolderEnrolled_Lcom_zaltavex_ThreeDSecureCardHolderEnrolled_, __args);
					// Keeps the wrapper reachable until the Java call returns. Without this, the
					// wrapper could be collected after its handle was read into __args, and its
					// Java reference could be released while Java still uses it.
					GC.KeepAlive (value);
				} else {
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setThreeDSecureCardHolderEnrolled", "(Lcom/zaltavex/ThreeDSecureCardHolderEnrolled;)V"), __args);
					GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this factory, named in the getter's Register attribute, to get the
		/// delegate it registers for the Java method when a managed subclass overrides the getter.
		/// </summary>
		static Delegate GetGetThreeDSecureECIHandler ()
		{
			// The delegate is created on first request and stored in cb_getThreeDSecureECI. Later
			// requests return the same instance, which also keeps it from being collected while
			// Java can still call it.
			if (cb_getThreeDSecureECI == null)
				cb_getThreeDSecureECI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetThreeDSecureECI);
			return cb_getThreeDSecureECI;
		}

		/// <summary>
		/// Runs when Java calls the getter on an object backed by a managed subclass. jnienv is the
		/// calling thread's JNI environment and native__this is the Java object.
		/// </summary>
		static IntPtr n_GetThreeDSecureECI (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of native__this with the JNI caller, so the wrapper
			// found or created here does not release that reference.
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property, so a managed override is what runs. The
			// resulting string is returned to Java as a new local reference.
			return JNIEnv.NewString (__this.ThreeDSecureECI);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Factory for the setter's native callback, found by name through the setter's Register
		/// attribute and cached like the getter's.
		/// </summary>
		static Delegate GetSetThreeDSecureECI_Ljava_lang_String_Handler ()
		{
			if (cb_setThreeDSecureECI_Ljava_lang_String_ == null)
				cb_setThreeDSecureECI_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetThreeDSecureECI_Ljava_lang_String_);
			return cb_setThreeDSecureECI_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls the setter on a managed-subclass instance. native_p0 is the
		/// incoming Java string argument.
		/// </summary>
		static void n_SetThreeDSecureECI_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference belongs to the JNI call frame, so it is read into a managed
			// string without being freed here.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property sends the value to the managed override, if
			// one exists.
			__this.ThreeDSecureECI = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/field[@name='ThreeDSecureECI']"
		public virtual unsafe string ThreeDSecureECI {
			// Register data for the getter: it takes no arguments and returns a Java string.
			[Register ("getThreeDSecureECI", "()Ljava/lang/String;", "GetGetThreeDSecureECIHandler")]
			get {
				// The ID is resolved lazily against class_ref on first use and cached for all
				// instances.
				if (id_getThreeDSecureECI == IntPtr.Zero)
					id_getThreeDSecureECI = JNIEnv.GetMethodID (class_ref, "getThreeDSecureECI", "()Ljava/lang/String;");
				// The result comes back as a local reference. TransferLocalRef lets the string
				// conversion release it after copying, so repeated reads do not accumulate
				// references.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getThreeDSecureECI), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getThreeDSecureECI", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}

			// Register data for the setter: it takes one Java string and returns void.
			[Register ("setThreeDSecureECI", "(Ljava/lang/String;)V", "GetSetThreeDSecureECI_Ljava_lang_String_Handler")]
			set {
				// The setter's ID is cached independently of the getter's.
				if (id_setThreeDSecureECI_Ljava_lang_String_ == IntPtr.Zero)
					id_setThreeDSecureECI_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setThreeDSecureECI", "(Ljava/lang/String;)V");
				// The Java string is created before the try block, so the finally block deletes
				// exactly the one reference made here.
				IntPtr native_value = JNIEnv.NewString (value);
				// Everything that uses native_value sits inside try, so the local reference is
				// freed even if the Java call throws.
				try {
					// There is one argument slot for the single string parameter.
					JValue* __args = stackalloc JValue [1];
					// The slot holds the Java string reference, not the managed string.
					__args [0] = new JValue (native_value);
					// The same virtual-versus-nonvirtual split as the getters, for the same
					// reason: it avoids re-entering a managed override.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setThreeDSecureECI_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setThreeDSecureECI", "(Ljava/lang/String;)V"), __args);
				} finally {
					// This frees the Java string. JNI local reference tables are limited, so
					// calling the setter repeatedly without this deletion could exhaust them.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler factory for the IAV getter, following the ECI pattern.
		/// </summary>
		static Delegate GetGetThreeDSecureIAVHandler ()
		{
			// The delegate is created once and cached in cb_getThreeDSecureIAV.
			if (cb_getThreeDSecureIAV == null)
				cb_getThreeDSecureIAV = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetThreeDSecureIAV);
			return cb_getThreeDSecureIAV;
		}

		/// <summary>
		/// Java-to-managed entry point for the IAV getter on managed-subclass instances.
		/// </summary>
		static IntPtr n_GetThreeDSecureIAV (IntPtr jnienv, IntPtr native__this)
		{
			// The wrapper for the Java object is obtained without taking ownership of the caller's
			// reference.
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is converted into a new Java string local reference, which
			// becomes the native return value.
			return JNIEnv.NewString (__this.ThreeDSecureIAV);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Factory for the IAV setter callback, named by the setter's Register attribute.
		/// </summary>
		static Delegate GetSetThreeDSecureIAV_Ljava_lang_String_Handler ()
		{
			// The delegate is built once and cached in cb_setThreeDSecureIAV_Ljava_lang_String_.
			if (cb_setThreeDSecureIAV_Ljava_lang_String_ == null)
				cb_setThreeDSecureIAV_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetThreeDSecureIAV_Ljava_lang_String_);
			return cb_setThreeDSecureIAV_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point used when Java sets IAV on a managed-subclass instance.
		/// </summary>
		static void n_SetThreeDSecureIAV_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The caller keeps ownership of native__this.
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Java string is copied into a managed string, and the caller's reference
			// is left intact.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual setter, so a managed override receives the value.
			__this.ThreeDSecureIAV = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/field[@name='ThreeDSecureIAV']"
		public virtual unsafe string ThreeDSecureIAV {
			// Getter registration: no arguments, returns a Java string.
			[Register ("getThreeDSecureIAV", "()Ljava/lang/String;", "GetGetThreeDSecureIAVHandler")]
			get {
				// Lazy, cached lookup of the Java getter ID.
				if (id_getThreeDSecureIAV == IntPtr.Zero)
					id_getThreeDSecureIAV = JNIEnv.GetMethodID (class_ref, "getThreeDSecureIAV", "()Ljava/lang/String;");
				// The exact bound type calls virtually, while a subclass calls the Java base
				// method nonvirtually.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getThreeDSecureIAV), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getThreeDSecureIAV", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}

			// Setter registration: one Java string argument, returns void.
			[Register ("setThreeDSecureIAV", "(Ljava/lang/String;)V", "GetSetThreeDSecureIAV_Ljava_lang_String_Handler")]
			set {
				// Lazy, cached lookup of the Java setter ID.
				if (id_setThreeDSecureIAV_Ljava_lang_String_ == IntPtr.Zero)
					id_setThreeDSecureIAV_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setThreeDSecureIAV", "(Ljava/lang/String;)V");
				// Makes the Java string that is passed to Java and deleted afterwards.
				IntPtr native_value = JNIEnv.NewString (value);
				// The try block ensures native_value is deleted on every exit path.
				try {
					// A single stack slot holds the one argument.
					JValue* __args = stackalloc JValue [1];
					// The slot is filled with the Java string reference.
					__args [0] = new JValue (native_value);
					// The dispatch choice matches the other accessors.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setThreeDSecureIAV_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setThreeDSecureIAV", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Releases the Java string once the call has finished or failed.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler factory for the IAVAlgorithm getter.
		/// </summary>
		static Delegate GetGetThreeDSecureIAVAlgorithmHandler ()
		{
			// The delegate is cached after the first request.
			if (cb_getThreeDSecureIAVAlgorithm == null)
				cb_getThreeDSecureIAVAlgorithm = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetThreeDSecureIAVAlgorithm);
			return cb_getThreeDSecureIAVAlgorithm;
		}

		/// <summary>
		/// Callback for Java calls to the IAVAlgorithm getter on managed-subclass objects.
		/// </summary>
		static IntPtr n_GetThreeDSecureIAVAlgorithm (IntPtr jnienv, IntPtr native__this)
		{
			// The wrapper is looked up without owning the Java reference.
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back to Java as a fresh string local reference.
			return JNIEnv.NewString (__this.ThreeDSecureIAVAlgorithm);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Factory for the IAVAlgorithm setter callback.
		/// </summary>
		static Delegate GetSetThreeDSecureIAVAlgorithm_Ljava_lang_String_Handler ()
		{
			// The delegate is created once and cached.
			if (cb_setThreeDSecureIAVAlgorithm_Ljava_lang_String_ == null)
				cb_setThreeDSecureIAVAlgorithm_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetThreeDSecureIAVAlgorithm_Ljava_lang_String_);
			return cb_setThreeDSecureIAVAlgorithm_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for Java calls to the IAVAlgorithm setter on managed-subclass objects.
		/// </summary>
		static void n_SetThreeDSecureIAVAlgorithm_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The caller keeps ownership of native__this.
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java argument is copied into a managed string without freeing it.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Routes the value through the virtual setter.
			__this.ThreeDSecureIAVAlgorithm = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/field[@name='ThreeDSecureIAVAlgorithm']"
		public virtual unsafe string ThreeDSecureIAVAlgorithm {
			// Getter registration: no arguments, string result.
			[Register ("getThreeDSecureIAVAlgorithm", "()Ljava/lang/String;", "GetGetThreeDSecureIAVAlgorithmHandler")]
			get {
				// Lazy lookup of the getter ID.
				if (id_getThreeDSecureIAVAlgorithm == IntPtr.Zero)
					id_getThreeDSecureIAVAlgorithm = JNIEnv.GetMethodID (class_ref, "getThreeDSecureIAVAlgorithm", "()Ljava/lang/String;");
				// Picks virtual or nonvirtual dispatch by exact runtime type.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getThreeDSecureIAVAlgorithm), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getThreeDSecureIAVAlgorithm", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}

			// Setter registration: one string argument.
			[Register ("setThreeDSecureIAVAlgorithm", "(Ljava/lang/String;)V", "GetSetThreeDSecureIAVAlgorithm_Ljava_lang_String_Handler")]
			set {
				// Lazy lookup of the setter ID.
				if (id_setThreeDSecureIAVAlgorithm_Ljava_lang_String_ == IntPtr.Zero)
					id_setThreeDSecureIAVAlgorithm_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setThreeDSecureIAVAlgorithm", "(Ljava/lang/String;)V");
				// Creates a Java string local reference that only this setter owns.
				IntPtr native_value = JNIEnv.NewString (value);
				// The try block guarantees cleanup of native_value.
				try {
					// A single stack argument slot.
					JValue* __args = stackalloc JValue [1];
					// Stores the Java string handle as the argument.
					__args [0] = new JValue (native_value);
					// The same dispatch split as elsewhere.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setThreeDSecureIAVAlgorithm_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setThreeDSecureIAVAlgorithm", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deletes the local reference made at the top of the setter.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler factory for the IAVFormat getter, whose value is a bound Java object rather than
		/// a string.
		/// </summary>
		static Delegate GetGetThreeDSecureIAVFormatHandler ()
		{
			// The delegate is created once and cached.
			if (cb_getThreeDSecureIAVFormat == null)
				cb_getThreeDSecureIAVFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetThreeDSecureIAVFormat);
			return cb_getThreeDSecureIAVFormat;
		}

		/// <summary>
		/// Callback returning the IAVFormat value to Java for managed-subclass instances.
		/// </summary>
		static IntPtr n_GetThreeDSecureIAVFormat (IntPtr jnienv, IntPtr native__this)
		{
			// The caller keeps ownership of native__this.
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// For an object value, the wrapper's Java handle is returned as a new local reference,
			// instead of converting a string with NewString.
			return JNIEnv.ToLocalJniHandle (__this.ThreeDSecureIAVFormat);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Factory for the IAVFormat setter callback.
		/// </summary>
		static Delegate GetSetThreeDSecureIAVFormat_Lcom_zaltavex_IAVFormat_Handler ()
		{
			// The delegate is created once and cached.
			if (cb_setThreeDSecureIAVFormat_Lcom_zaltavex_IAVFormat_ == null)
				cb_setThreeDSecureIAVFormat_Lcom_zaltavex_IAVFormat_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetThreeDSecureIAVFormat_Lcom_zaltavex_IAVFormat_);
			return cb_setThreeDSecureIAVFormat_Lcom_zaltavex_IAVFormat_;
		}

		/// <summary>
		/// Callback for Java setting IAVFormat on a managed-subclass instance.
		/// </summary>
		static void n_SetThreeDSecureIAVFormat_Lcom_zaltavex_IAVFormat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The wrapper for the target object is obtained without taking ownership.
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped as an IAVFormat without taking over the caller's reference.
			global::Com.Zaltavex.IAVFormat p0 = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.IAVFormat> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The virtual setter receives the wrapped object.
			__this.ThreeDSecureIAVFormat = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/field[@name='ThreeDSecureIAVFormat']"
		public virtual unsafe global::Com.Zaltavex.IAVFormat ThreeDSecureIAVFormat {
			// Getter registration: no arguments, returns a Java IAVFormat object.
			[Register ("getThreeDSecureIAVFormat", "()Lcom/zaltavex/IAVFormat;", "GetGetThreeDSecureIAVFormatHandler")]
			get {
				// Lazy lookup of the getter ID.
				if (id_getThreeDSecureIAVFormat == IntPtr.Zero)
					id_getThreeDSecureIAVFormat = JNIEnv.GetMethodID (class_ref, "getThreeDSecureIAVFormat", "()Lcom/zaltavex/IAVFormat;");
				// TransferLocalRef lets the returned wrapper own, and later release, the local
				// reference from the call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.IAVFormat> (JNIEnv.CallObjectMethod  (Handle, id_getThreeDSecureIAVFormat), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.IAVFormat> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getThreeDSecureIAVFormat", "()Lcom/zaltavex/IAVFormat;")), JniHandleOwnership.TransferLocalRef);
			}

			// Setter registration: one IAVFormat argument.
			[Register ("setThreeDSecureIAVFormat", "(Lcom/zaltavex/IAVFormat;)V", "GetSetThreeDSecureIAVFormat_Lcom_zaltavex_IAVFormat_Handler")]
			set {
				// Lazy lookup of the setter ID.
				if (id_setThreeDSecureIAVFormat_Lcom_zaltavex_IAVFormat_ == IntPtr.Zero)
					id_setThreeDSecureIAVFormat_Lcom_zaltavex_IAVFormat_ = JNIEnv.GetMethodID (class_ref, "setThreeDSecureIAVFormat", "(Lcom/zaltavex/IAVFormat;)V");
				// One stack slot for the single object argument.
				JValue* __args = stackalloc JValue [1];
				// Passes the wrapper's Java handle rather than a new reference, so nothing needs
				// deleting afterwards.
				__args [0] = new JValue (value);
				// Virtual call for the exact bound type.
				if (GetType () == ThresholdType) {
					// Calls through the cached ID.
					JNIEnv.CallVoidMethod  (Handle, id_setThreeDSecureIAVFormat_Lcom_zaltavex_IAVFormat_, __args);
					// Keeps value reachable until Java has used its handle.
					GC.KeepAlive (value);
				} else {
					// Nonvirtual call for subclasses, with the ID resolved on each call.
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setThreeDSecureIAVFormat", "(Lcom/zaltavex/IAVFormat;)V"), __args);
					// Keeps value alive for the duration of the call, as on the other branch.
					GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler factory for the TransactionStatus getter.
		/// </summary>
		static Delegate GetGetThreeDSecureTransactionStatusHandler ()
		{
			// The delegate is built on first use and cached.
			if (cb_getThreeDSecureTransactionStatus == null)
				cb_getThreeDSecureTransactionStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetThreeDSecureTransactionStatus);
			return cb_getThreeDSecureTransactionStatus;
		}

		/// <summary>
		/// Callback for Java reading TransactionStatus on a managed-subclass object.
		/// </summary>
		static IntPtr n_GetThreeDSecureTransactionStatus (IntPtr jnienv, IntPtr native__this)
		{
			// The caller keeps ownership of native__this.
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The wrapper's Java handle is handed back as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.ThreeDSecureTransactionStatus);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Factory for the TransactionStatus setter callback.
		/// </summary>
		static Delegate GetSetThreeDSecureTransactionStatus_Lcom_zaltavex_ThreeDSecureTransactionStatus_Handler ()
		{
			// The delegate is created once and cached.
			if (cb_setThreeDSecureTransactionStatus_Lcom_zaltavex_ThreeDSecureTransactionStatus_ == null)
				cb_setThreeDSecureTransactionStatus_Lcom_zaltavex_ThreeDSecureTransactionStatus_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetThreeDSecureTransactionStatus_Lcom_zaltavex_ThreeDSecureTransactionStatus_);
			return cb_setThreeDSecureTransactionStatus_Lcom_zaltavex_ThreeDSecureTransactionStatus_;
		}

		/// <summary>
		/// Callback for Java setting TransactionStatus on a managed-subclass object.
		/// </summary>
		static void n_SetThreeDSecureTransactionStatus_Lcom_zaltavex_ThreeDSecureTransactionStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The target wrapper is obtained without ownership.
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped without taking the caller's reference.
			global::Com.Zaltavex.ThreeDSecureTransactionStatus p0 = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ThreeDSecureTransactionStatus> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The value is assigned through the virtual setter.
			__this.ThreeDSecureTransactionStatus = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/field[@name='ThreeDSecureTransactionStatus']"
		public virtual unsafe global::Com.Zaltavex.ThreeDSecureTransactionStatus ThreeDSecureTransactionStatus {
			// Getter registration for the object-valued TransactionStatus.
			[Register ("getThreeDSecureTransactionStatus", "()Lcom/zaltavex/ThreeDSecureTransactionStatus;", "GetGetThreeDSecureTransactionStatusHandler")]
			get {
				// Lazy lookup of the getter ID.
				if (id_getThreeDSecureTransactionStatus == IntPtr.Zero)
					id_getThreeDSecureTransactionStatus = JNIEnv.GetMethodID (class_ref, "getThreeDSecureTransactionStatus", "()Lcom/zaltavex/ThreeDSecureTransactionStatus;");
				// The wrapper takes over the returned local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ThreeDSecureTransactionStatus> (JNIEnv.CallObjectMethod  (Handle, id_getThreeDSecureTransactionStatus), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ThreeDSecureTransactionStatus> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getThreeDSecureTransactionStatus", "()Lcom/zaltavex/ThreeDSecureTransactionStatus;")), JniHandleOwnership.TransferLocalRef);
			}

			// Setter registration: one TransactionStatus argument.
			[Register ("setThreeDSecureTransactionStatus", "(Lcom/zaltavex/ThreeDSecureTransactionStatus;)V", "GetSetThreeDSecureTransactionStatus_Lcom_zaltavex_ThreeDSecureTransactionStatus_Handler")]
			set {
				// Lazy lookup of the setter ID.
				if (id_setThreeDSecureTransactionStatus_Lcom_zaltavex_ThreeDSecureTransactionStatus_ == IntPtr.Zero)
					id_setThreeDSecureTransactionStatus_Lcom_zaltavex_ThreeDSecureTransactionStatus_ = JNIEnv.GetMethodID (class_ref, "setThreeDSecureTransactionStatus", "(Lcom/zaltavex/ThreeDSecureTransactionStatus;)V");
				// One stack slot for the argument.
				JValue* __args = stackalloc JValue [1];
				// Holds the Java handle of value.
				__args [0] = new JValue (value);
				// Virtual call for the exact bound type.
				if (GetType () == ThresholdType) {
					// Uses the cached setter ID.
					JNIEnv.CallVoidMethod  (Handle, id_setThreeDSecureTransactionStatus_Lcom_zaltavex_ThreeDSecureTransactionStatus_, __args);
					// Keeps value alive until after the call.
					GC.KeepAlive (value);
				} else {
					// Nonvirtual call on the bound class, for subclasses.
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setThreeDSecureTransactionStatus", "(Lcom/zaltavex/ThreeDSecureTransactionStatus;)V"), __args);
					// Keeps value alive on this branch too.
					GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler factory for the XID getter.
		/// </summary>
		static Delegate GetGetThreeDSecureXIDHandler ()
		{
			// The delegate is created once and cached.
			if (cb_getThreeDSecureXID == null)
				cb_getThreeDSecureXID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetThreeDSecureXID);
			return cb_getThreeDSecureXID;
		}

		/// <summary>
		/// Callback for Java reading XID on a managed-subclass instance.
		/// </summary>
		static IntPtr n_GetThreeDSecureXID (IntPtr jnienv, IntPtr native__this)
		{
			// The caller keeps ownership of native__this.
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is returned as a new Java string reference.
			return JNIEnv.NewString (__this.ThreeDSecureXID);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Factory for the XID setter callback.
		/// </summary>
		static Delegate GetSetThreeDSecureXID_Ljava_lang_String_Handler ()
		{
			// The delegate is cached after first creation.
			if (cb_setThreeDSecureXID_Ljava_lang_String_ == null)
				cb_setThreeDSecureXID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetThreeDSecureXID_Ljava_lang_String_);
			return cb_setThreeDSecureXID_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for Java setting XID on a managed-subclass instance.
		/// </summary>
		static void n_SetThreeDSecureXID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The wrapper is obtained without ownership.
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java argument is copied into managed form; the caller's reference is left alone.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Routes the value through the virtual setter.
			__this.ThreeDSecureXID = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/field[@name='ThreeDSecureXID']"
		public virtual unsafe string ThreeDSecureXID {
			// Getter registration: returns a Java string.
			[Register ("getThreeDSecureXID", "()Ljava/lang/String;", "GetGetThreeDSecureXIDHandler")]
			get {
				// Lazy lookup of the getter ID.
				if (id_getThreeDSecureXID == IntPtr.Zero)
					id_getThreeDSecureXID = JNIEnv.GetMethodID (class_ref, "getThreeDSecureXID", "()Ljava/lang/String;");
				// Dispatch is chosen by exact runtime type.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getThreeDSecureXID), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getThreeDSecureXID", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}

			// Setter registration: one string argument.
			[Register ("setThreeDSecureXID", "(Ljava/lang/String;)V", "GetSetThreeDSecureXID_Ljava_lang_String_Handler")]
			set {
				// Lazy lookup of the setter ID.
				if (id_setThreeDSecureXID_Ljava_lang_String_ == IntPtr.Zero)
					id_setThreeDSecureXID_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setThreeDSecureXID", "(Ljava/lang/String;)V");
				// Creates the Java string that is released in finally.
				IntPtr native_value = JNIEnv.NewString (value);
				// Ensures cleanup of native_value on every exit path.
				try {
					// A single stack argument slot.
					JValue* __args = stackalloc JValue [1];
					// Holds the Java string reference.
					__args [0] = new JValue (native_value);
					// The same dispatch split as the other setters.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setThreeDSecureXID_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setThreeDSecureXID", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deletes the Java string once the call has finished or thrown.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler factory for the XIDFormat getter.
		/// </summary>
		static Delegate GetGetThreeDSecureXIDFormatHandler ()
		{
			// The delegate is built once and cached.
			if (cb_getThreeDSecureXIDFormat == null)
				cb_getThreeDSecureXIDFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetThreeDSecureXIDFormat);
			return cb_getThreeDSecureXIDFormat;
		}

		/// <summary>
		/// Callback for Java reading XIDFormat on a managed-subclass object.
		/// </summary>
		static IntPtr n_GetThreeDSecureXIDFormat (IntPtr jnienv, IntPtr native__this)
		{
			// The caller keeps ownership of native__this.
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the wrapper's Java handle as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.ThreeDSecureXIDFormat);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Factory for the XIDFormat setter callback.
		/// </summary>
		static Delegate GetSetThreeDSecureXIDFormat_Lcom_zaltavex_XIDFormat_Handler ()
		{
			// The delegate is created once and cached.
			if (cb_setThreeDSecureXIDFormat_Lcom_zaltavex_XIDFormat_ == null)
				cb_setThreeDSecureXIDFormat_Lcom_zaltavex_XIDFormat_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetThreeDSecureXIDFormat_Lcom_zaltavex_XIDFormat_);
			return cb_setThreeDSecureXIDFormat_Lcom_zaltavex_XIDFormat_;
		}

		/// <summary>
		/// Callback for Java setting XIDFormat on a managed-subclass object.
		/// </summary>
		static void n_SetThreeDSecureXIDFormat_Lcom_zaltavex_XIDFormat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The target wrapper is obtained without ownership.
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped as an XIDFormat without owning its reference.
			global::Com.Zaltavex.XIDFormat p0 = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.XIDFormat> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The virtual setter receives the wrapped value.
			__this.ThreeDSecureXIDFormat = p0;
		}
#pragma warning restore 0169

		// The property whose handlers are above.
		static IntPtr id_getThreeDSecureXIDFormat;
		/// <summary>
		/// Caches the Java setter's method ID. It stays zero until the first assignment resolves it
		/// against class_ref.
		/// </summary>
		static IntPtr id_setThreeDSecureXIDFormat_Lcom_zaltavex_XIDFormat_;
		/// <summary>
		/// Object-valued property, read and written through the Java accessors with the same
		/// dispatch rules as the others.
		/// </summary>
		public virtual unsafe global::Com.Zaltavex.XIDFormat ThreeDSecureXIDFormat {
			// Getter registration: no arguments, returns a Java XIDFormat.
			[Register ("getThreeDSecureXIDFormat", "()Lcom/zaltavex/XIDFormat;", "GetGetThreeDSecureXIDFormatHandler")]
			get {
				// Lazy lookup, stored in the static field declared just above.
				if (id_getThreeDSecureXIDFormat == IntPtr.Zero)
					id_getThreeDSecureXIDFormat = JNIEnv.GetMethodID (class_ref, "getThreeDSecureXIDFormat", "()Lcom/zaltavex/XIDFormat;");
				// The returned wrapper takes ownership of the call's local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.XIDFormat> (JNIEnv.CallObjectMethod  (Handle, id_getThreeDSecureXIDFormat), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.XIDFormat> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getThreeDSecureXIDFormat", "()Lcom/zaltavex/XIDFormat;")), JniHandleOwnership.TransferLocalRef);
			}

			// Setter registration: one XIDFormat argument.
			[Register ("setThreeDSecureXIDFormat", "(Lcom/zaltavex/XIDFormat;)V", "GetSetThreeDSecureXIDFormat_Lcom_zaltavex_XIDFormat_Handler")]
			set {
				// Lazy lookup, stored in id_setThreeDSecureXIDFormat_Lcom_zaltavex_XIDFormat_.
				if (id_setThreeDSecureXIDFormat_Lcom_zaltavex_XIDFormat_ == IntPtr.Zero)
					id_setThreeDSecureXIDFormat_Lcom_zaltavex_XIDFormat_ = JNIEnv.GetMethodID (class_ref, "setThreeDSecureXIDFormat", "(Lcom/zaltavex/XIDFormat;)V");
				// One stack slot for the argument.
				JValue* __args = stackalloc JValue [1];
				// Passes the wrapper's own Java handle.
				__args [0] = new JValue (value);
				// Virtual call for the exact bound type.
				if (GetType () == ThresholdType) {
					// Uses the cached setter ID.
					JNIEnv.CallVoidMethod  (Handle, id_setThreeDSecureXIDFormat_Lcom_zaltavex_XIDFormat_, __args);
					// Keeps value reachable until Java returns.
					GC.KeepAlive (value);
				} else {
					// Nonvirtual call on ThresholdClass, for subclasses.
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setThreeDSecureXIDFormat", "(Lcom/zaltavex/XIDFormat;)V"), __args);
					// Keeps value alive on the subclass branch as well.
					GC.KeepAlive (value);
				}
			}
		}
	}
}
