/*
 * Exposes the string, list and AmountUnit fields of a Java com.zaltavex.Request object as C#
 * properties, and each access crosses JNI to the matching Java getter or setter. Each accessor
 * looks up a JNI method ID on first use and caches it. It then calls the Java method virtually for
 * a plain Request, or nonvirtually on ThresholdClass for a managed subclass. For calls coming from
 * Java, each Get…Handler method builds a delegate around an n_ static method once and caches it.
 * The Register attributes name these handlers, so a Java call to an overridden method reaches the
 * n_ method, which finds the managed wrapper and runs the virtual C# property.
 */
using System;
using Android.Runtime;

namespace Com.Zaltavex {
	public partial class Request : global::Java.Lang.Object {
		/// <summary>
		/// <para>Returns the offline transaction processing timestamp.</para>
		/// <para>Sets the offline transaction processing timestamp.</para>
		/// </summary>
		/// <returns>
		/// <para>String</para>
		/// </returns>
		/// <java-name>getOfflineDateTime</java-name>
		/// <java-name>setOfflineDateTime</java-name>
		public virtual unsafe string OfflineDateTime {
			// Ties this getter to the Java method getOfflineDateTime with JNI signature
			// ()Ljava/lang/String; (no arguments, returns String). It also names the handler
			// method that supplies the callback delegate, which is used when a managed subclass
			// overrides the property.
			[global::Android.Runtime.Register ("getOfflineDateTime", "()Ljava/lang/String;", "GetGetOfflineDateTimeHandler")]
			get {
				// A zero id_getOfflineDateTime means the method ID has not been resolved yet. The
				// first call looks it up on class_ref, and every later call on any instance reuses
				// the stored ID.
				if (id_getOfflineDateTime == IntPtr.Zero)
					id_getOfflineDateTime = JNIEnv.GetMethodID (class_ref, "getOfflineDateTime", "()Ljava/lang/String;");
				// GetType() is compared exactly, so any managed subclass takes the else branch.
				// That subclass's Java peer routes getOfflineDateTime back into managed code
				// through the registered handler. A virtual call from here would therefore land in
				// the override again and could loop. Calling nonvirtually on ThresholdClass runs
				// the Java base implementation instead. TransferLocalRef hands the returned local
				// reference to GetString, which releases it after copying the text.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getOfflineDateTime), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOfflineDateTime", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Binds the setter to Java setOfflineDateTime, which takes one String and returns void
			// (the V in the signature). It names the handler used when Java calls an overriding
			// subclass.
			[global::Android.Runtime.Register ("setOfflineDateTime", "(Ljava/lang/String;)V", "GetSetOfflineDateTime_Ljava_lang_String_Handler")]
			set {
				// Same lazy lookup as the getter, but the setter keeps its own cached ID because
				// the Java method and signature differ.
				if (id_setOfflineDateTime_Ljava_lang_String_ == IntPtr.Zero)
					id_setOfflineDateTime_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setOfflineDateTime", "(Ljava/lang/String;)V");
				// NewString creates a Java string holding a copy of value and returns a JNI local
				// reference to it. That reference must be deleted by this method, which the
				// finally block does.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// The one-slot JValue array matches the single String parameter in the
					// signature. Because it is stack-allocated, it is only valid until this
					// accessor returns.
					JValue *__args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// Uses the same exact-type test as the getter, so a managed subclass reaches
					// the Java base setter nonvirtually instead of re-entering its own override.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setOfflineDateTime_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOfflineDateTime", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Runs even if the Java call throws, so the local reference created above
					// never leaks. Without it, repeated sets on one thread would keep adding
					// entries to the JNI local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getOfflineDateTimeFormat' and count(parameter)=0]"
		static Delegate GetGetOfflineDateTimeFormatHandler ()
		{
			// The delegate is built only once and kept in cb_getOfflineDateTimeFormat. The same
			// instance is handed out on every call and stays reachable for as long as Java may
			// call through it.
			if (cb_getOfflineDateTimeFormat == null)
				cb_getOfflineDateTimeFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOfflineDateTimeFormat);
			return cb_getOfflineDateTimeFormat;
		}
		/// <summary>
		/// Entry point for Java calls to getOfflineDateTimeFormat on a managed subclass. jnienv is
		/// the calling thread's JNI environment and native__this refers to the Java object being
		/// called.
		/// </summary>
		static IntPtr n_GetOfflineDateTimeFormat (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference to the Java object belongs to the Java
			// caller. Looking up the managed wrapper must not take it over or delete it.
			Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property, so a subclass override supplies the value.
			// NewString turns the managed string into a new local reference that becomes the Java
			// method's return value.
			return JNIEnv.NewString (__this.OfflineDateTimeFormat);
		}

		#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='setOfflineDateTimeFormat' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		static Delegate GetSetOfflineDateTimeFormat_Ljava_lang_String_Handler ()
		{
			// Caches the setter callback delegate in the same way as the getter handler, in a
			// separate field.
			if (cb_setOfflineDateTimeFormat_Ljava_lang_String_ == null)
				cb_setOfflineDateTimeFormat_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOfflineDateTimeFormat_Ljava_lang_String_);
			return cb_setOfflineDateTimeFormat_Ljava_lang_String_;
		}
		/// <summary>
		/// Called from Java with native_p0 as the String argument passed to
		/// setOfflineDateTimeFormat.
		/// </summary>
		static void n_SetOfflineDateTimeFormat_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference is owned by the calling Java frame, so it is read with
			// DoNotTransfer and not deleted here.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning runs the virtual setter. If the subclass does not override it, the base
			// setter forwards the value to Java nonvirtually.
			__this.OfflineDateTimeFormat = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// <para>Returns the offline transaction processing date/time format.</para>
		/// <para>Sets the offline transaction processing date/time format.</para>
		/// </summary>
		/// <returns>
		/// <para>String</para>
		/// </returns>
		/// <java-name>getOfflineDateTimeFormat</java-name>
		/// <java-name>setOfflineDateTimeFormat</java-name>
		public virtual unsafe string OfflineDateTimeFormat {
			// Binds the getter to Java getOfflineDateTimeFormat, and
			// GetGetOfflineDateTimeFormatHandler above supplies its callback delegate.
			[global::Android.Runtime.Register ("getOfflineDateTimeFormat", "()Ljava/lang/String;", "GetGetOfflineDateTimeFormatHandler")]
			get {
				// The method ID is resolved once against class_ref and reused afterwards.
				if (id_getOfflineDateTimeFormat == IntPtr.Zero)
					id_getOfflineDateTimeFormat = JNIEnv.GetMethodID (class_ref, "getOfflineDateTimeFormat", "()Ljava/lang/String;");
				// Example: for an instance created as Request, GetType() equals ThresholdType, so
				// the cached id_getOfflineDateTimeFormat is called virtually. For an instance of a
				// C# class derived from Request, the method ID is looked up on ThresholdClass on
				// each call and invoked nonvirtually.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getOfflineDateTimeFormat), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOfflineDateTimeFormat", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Registers the setter against GetSetOfflineDateTimeFormat_Ljava_lang_String_Handler,
			// whose delegate wraps n_SetOfflineDateTimeFormat_Ljava_lang_String_.
			[global::Android.Runtime.Register ("setOfflineDateTimeFormat", "(Ljava/lang/String;)V", "GetSetOfflineDateTimeFormat_Ljava_lang_String_Handler")]
			set {
				if (id_setOfflineDateTimeFormat_Ljava_lang_String_ == IntPtr.Zero)
					id_setOfflineDateTimeFormat_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setOfflineDateTimeFormat", "(Ljava/lang/String;)V");
				// Local reference to a new Java copy of the format string, released in the finally
				// block below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue *__args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setOfflineDateTimeFormat_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOfflineDateTimeFormat", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Frees the local reference whether or not the Java setter throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getOriginatingIPAddress' and count(parameter)=0]"
		static Delegate GetGetOriginatingIPAddressHandler ()
		{
			// Creates the callback for getOriginatingIPAddress on first request and returns the
			// cached delegate afterwards.
			if (cb_getOriginatingIPAddress == null)
				cb_getOriginatingIPAddress = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOriginatingIPAddress);
			return cb_getOriginatingIPAddress;
		}
		/// <summary>
		/// Java calls this when an overriding subclass's getOriginatingIPAddress runs.
		/// </summary>
		static IntPtr n_GetOriginatingIPAddress (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed wrapper for the called Java object, leaving ownership of the
			// reference with the caller.
			Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed property's result is copied into a new Java string, and that local
			// reference is returned to Java.
			return JNIEnv.NewString (__this.OriginatingIPAddress);
		}

		#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='setOriginatingIPAddress' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		static Delegate GetSetOriginatingIPAddress_Ljava_lang_String_Handler ()
		{
			// Lazily builds and caches the setter callback for setOriginatingIPAddress.
			if (cb_setOriginatingIPAddress_Ljava_lang_String_ == null)
				cb_setOriginatingIPAddress_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOriginatingIPAddress_Ljava_lang_String_);
			return cb_setOriginatingIPAddress_Ljava_lang_String_;
		}
		static void n_SetOriginatingIPAddress_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Resolves the managed target without taking ownership of native__this.
			Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the incoming Java string into a managed string. The reference stays owned by
			// the caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OriginatingIPAddress = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// <para>Returns the originating IP address of the consumer.</para>
		/// <para>Sets the originating IP address of the consumer</para>
		/// </summary>
		/// <returns>
		/// <para>String</para>
		/// </returns>
		/// <java-name>getOriginatingIPAddress</java-name>
		/// <java-name>setOriginatingIPAddress</java-name>
		public virtual unsafe string OriginatingIPAddress {
			// Binds the getter to Java getOriginatingIPAddress with no parameters and a String
			// result.
			[global::Android.Runtime.Register ("getOriginatingIPAddress", "()Ljava/lang/String;", "GetGetOriginatingIPAddressHandler")]
			get {
				if (id_getOriginatingIPAddress == IntPtr.Zero)
					id_getOriginatingIPAddress = JNIEnv.GetMethodID (class_ref, "getOriginatingIPAddress", "()Ljava/lang/String;");
				// Exact-type check: a plain Request calls the cached ID virtually, while a managed
				// subclass calls the base Java method nonvirtually to avoid re-entering its own
				// override.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getOriginatingIPAddress), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOriginatingIPAddress", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Binds the setter to Java setOriginatingIPAddress(String).
			[global::Android.Runtime.Register ("setOriginatingIPAddress", "(Ljava/lang/String;)V", "GetSetOriginatingIPAddress_Ljava_lang_String_Handler")]
			set {
				if (id_setOriginatingIPAddress_Ljava_lang_String_ == IntPtr.Zero)
					id_setOriginatingIPAddress_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setOriginatingIPAddress", "(Ljava/lang/String;)V");
				// The new Java string is a local reference that this setter owns until the finally
				// block deletes it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// Single argument slot, matching the one String parameter.
					JValue *__args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setOriginatingIPAddress_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOriginatingIPAddress", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Released even on exception, keeping the local reference table from growing.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getPAN' and count(parameter)=0]"
		static Delegate GetGetPANHandler ()
		{
			// Creates and caches the getPAN callback delegate on first request.
			if (cb_getPAN == null)
				cb_getPAN = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPAN);
			return cb_getPAN;
		}
		static IntPtr n_GetPAN (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed Request wrapper for the Java caller, without taking ownership
			// of its reference.
			Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed PAN value to Java as a new local string reference.
			return JNIEnv.NewString (__this.PAN);
		}

		#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='setPAN' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		static Delegate GetSetPAN_Ljava_lang_String_Handler ()
		{
			// Lazily creates the setPAN callback delegate and caches it for reuse.
			if (cb_setPAN_Ljava_lang_String_ == null)
				cb_setPAN_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPAN_Ljava_lang_String_);
			return cb_setPAN_Ljava_lang_String_;
		}
		static void n_SetPAN_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the Java String argument into managed text. The caller still owns the
			// reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual PAN setter, so a subclass override receives the value first.
			__this.PAN = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// <para>Returns the value of the PAN.</para>
		/// <para>Sets the value of the PAN</para>
		/// </summary>
		/// <returns>
		/// <para>String</para>
		/// </returns>
		/// <java-name>getPAN</java-name>
		/// <java-name>setPAN</java-name>
		public virtual unsafe string PAN {
			// Binds the getter to Java getPAN, returning String.
			[global::Android.Runtime.Register ("getPAN", "()Ljava/lang/String;", "GetGetPANHandler")]
			get {
				// Resolves the getPAN method ID once and caches it.
				if (id_getPAN == IntPtr.Zero)
					id_getPAN = JNIEnv.GetMethodID (class_ref, "getPAN", "()Ljava/lang/String;");
				// Nonvirtual dispatch for managed subclasses prevents a call that would bounce
				// back through n_GetPAN into the override.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPAN), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPAN", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Binds the setter to Java setPAN(String).
			[global::Android.Runtime.Register ("setPAN", "(Ljava/lang/String;)V", "GetSetPAN_Ljava_lang_String_Handler")]
			set {
				if (id_setPAN_Ljava_lang_String_ == IntPtr.Zero)
					id_setPAN_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setPAN", "(Ljava/lang/String;)V");
				// Java copy of value, held as a local reference until the finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue *__args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setPAN_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPAN", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deletes the local reference after the call, including when the call throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getProducts' and count(parameter)=0]"
		static Delegate GetGetProductsHandler ()
		{
			// Creates the getProducts callback delegate once and returns the cached instance.
			if (cb_getProducts == null)
				cb_getProducts = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProducts);
			return cb_getProducts;
		}
		static IntPtr n_GetProducts (IntPtr jnienv, IntPtr native__this)
		{
			Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed IList of Product into a local reference to a Java
			// list, which is returned to the Java caller.
			return global::Android.Runtime.JavaList<global::Com.Zaltavex.Product>.ToLocalJniHandle (__this.Products);
		}

		#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='setProducts' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.zaltavex.Product&gt;']]"
		static Delegate GetSetProducts_Ljava_util_List_Handler ()
		{
			// Lazily creates and caches the setProducts callback delegate.
			if (cb_setProducts_Ljava_util_List_ == null)
				cb_setProducts_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetProducts_Ljava_util_List_);
			return cb_setProducts_Ljava_util_List_;
		}
		static void n_SetProducts_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle wraps the incoming java.util.List as a managed IList of Product.
			// DoNotTransfer leaves the argument reference with the calling Java frame.
			global::System.Collections.Generic.IList<global::Com.Zaltavex.Product> p0 = global::Android.Runtime.JavaList<global::Com.Zaltavex.Product>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual Products setter with the wrapped list.
			__this.Products = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// <para>Returns a list of products that are processed together.</para>
		/// <para>Sets a list of products to be processed together</para>
		/// </summary>
		/// <returns>
		/// <para>List</para>
		/// </returns>
		/// <java-name>getProducts</java-name>
		/// <java-name>setProducts</java-name>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Zaltavex.Product> Products {
			// Binds the getter to Java getProducts with JNI signature ()Ljava/util/List;. The
			// element type is not part of the signature.
			[global::Android.Runtime.Register ("getProducts", "()Ljava/util/List;", "GetGetProductsHandler")]
			get {
				if (id_getProducts == IntPtr.Zero)
					id_getProducts = JNIEnv.GetMethodID (class_ref, "getProducts", "()Ljava/util/List;");
				// The returned list reference is transferred to FromJniHandle, which wraps it as
				// an IList of Product. The same exact-type dispatch rule applies as for the string
				// properties.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<global::Com.Zaltavex.Product>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getProducts), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList<global::Com.Zaltavex.Product>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProducts", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
			// Binds the setter to Java setProducts(List).
			[global::Android.Runtime.Register ("setProducts", "(Ljava/util/List;)V", "GetSetProducts_Ljava_util_List_Handler")]
			set {
				if (id_setProducts_Ljava_util_List_ == IntPtr.Zero)
					id_setProducts_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setProducts", "(Ljava/util/List;)V");
				// Converts the managed list into a local reference to a Java list, which is passed
				// as the single argument and deleted in the finally block.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Zaltavex.Product>.ToLocalJniHandle (value);
				try {
					JValue *__args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setProducts_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setProducts", "(Ljava/util/List;)V"), __args);
				} finally {
					// Releases the local list reference even if the Java call throws.
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps value reachable until the Java call has returned, so the managed list
					// whose Java handle was passed cannot be collected during the call.
					global::System.GC.KeepAlive (value);
				}
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getRecurringActionDate' and count(parameter)=0]"
		static Delegate GetGetRecurringActionDateHandler ()
		{
			// Creates and caches the getRecurringActionDate callback delegate.
			if (cb_getRecurringActionDate == null)
				cb_getRecurringActionDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRecurringActionDate);
			return cb_getRecurringActionDate;
		}
		static IntPtr n_GetRecurringActionDate (IntPtr jnienv, IntPtr native__this)
		{
			// Gets the managed wrapper for the Java caller without taking its reference.
			Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Sends the managed date string back to Java as a new local reference.
			return JNIEnv.NewString (__this.RecurringActionDate);
		}

		#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='setRecurringActionDate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		static Delegate GetSetRecurringActionDate_Ljava_lang_String_Handler ()
		{
			// Lazily builds the setRecurringActionDate callback and reuses it afterwards.
			if (cb_setRecurringActionDate_Ljava_lang_String_ == null)
				cb_setRecurringActionDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRecurringActionDate_Ljava_lang_String_);
			return cb_setRecurringActionDate_Ljava_lang_String_;
		}
		static void n_SetRecurringActionDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java argument into a managed string, leaving the reference owned by the
			// caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RecurringActionDate = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// <para>Returns the recurring transaction action date.</para>
		/// <para>Sets the recurring transaction action date.</para>
		/// </summary>
		/// <returns>
		/// <para>String</para>
		/// </returns>
		/// <java-name>getRecurringActionDate</java-name>
		/// <java-name>setRecurringActionDate</java-name>
		public virtual unsafe string RecurringActionDate {
			// Binds the getter to Java getRecurringActionDate, returning String.
			[global::Android.Runtime.Register ("getRecurringActionDate", "()Ljava/lang/String;", "GetGetRecurringActionDateHandler")]
			get {
				if (id_getRecurringActionDate == IntPtr.Zero)
					id_getRecurringActionDate = JNIEnv.GetMethodID (class_ref, "getRecurringActionDate", "()Ljava/lang/String;");
				// A plain Request uses the cached ID virtually. A managed subclass reaches the
				// base Java method nonvirtually through ThresholdClass.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRecurringActionDate), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRecurringActionDate", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Binds the setter to Java setRecurringActionDate(String).
			[global::Android.Runtime.Register ("setRecurringActionDate", "(Ljava/lang/String;)V", "GetSetRecurringActionDate_Ljava_lang_String_Handler")]
			set {
				if (id_setRecurringActionDate_Ljava_lang_String_ == IntPtr.Zero)
					id_setRecurringActionDate_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setRecurringActionDate", "(Ljava/lang/String;)V");
				// Local reference to the new Java string, owned here until the finally block
				// deletes it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue *__args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setRecurringActionDate_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRecurringActionDate", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Frees the argument's local reference on every exit path.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getRecurringActionDateFormat' and count(parameter)=0]"
		static Delegate GetGetRecurringActionDateFormatHandler ()
		{
			// Creates and caches the getRecurringActionDateFormat callback delegate.
			if (cb_getRecurringActionDateFormat == null)
				cb_getRecurringActionDateFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRecurringActionDateFormat);
			return cb_getRecurringActionDateFormat;
		}
		static IntPtr n_GetRecurringActionDateFormat (IntPtr jnienv, IntPtr native__this)
		{
			Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the overriding property's format string to Java as a new local reference.
			return JNIEnv.NewString (__this.RecurringActionDateFormat);
		}

		#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='setRecurringActionDateFormat' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		static Delegate GetSetRecurringActionDateFormat_Ljava_lang_String_Handler ()
		{
			// Caches the setRecurringActionDateFormat callback after its first creation.
			if (cb_setRecurringActionDateFormat_Ljava_lang_String_ == null)
				cb_setRecurringActionDateFormat_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRecurringActionDateFormat_Ljava_lang_String_);
			return cb_setRecurringActionDateFormat_Ljava_lang_String_;
		}
		static void n_SetRecurringActionDateFormat_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the Java String argument without taking ownership of it.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RecurringActionDateFormat = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// <para>Returns the recurring transaction action date format.</para>
		/// <para>Sets the recurring transaction action date format.</para>
		/// </summary>
		/// <returns>
		/// <para>String</para>
		/// </returns>
		/// <java-name>getRecurringActionDateFormat</java-name>
		/// <java-name>setRecurringActionDateFormat</java-name>
		public virtual unsafe string RecurringActionDateFormat {
			// Binds the getter to Java getRecurringActionDateFormat with no parameters and a
			// String result.
			[global::Android.Runtime.Register ("getRecurringActionDateFormat", "()Ljava/lang/String;", "GetGetRecurringActionDateFormatHandler")]
			get {
				if (id_getRecurringActionDateFormat == IntPtr.Zero)
					id_getRecurringActionDateFormat = JNIEnv.GetMethodID (class_ref, "getRecurringActionDateFormat", "()Ljava/lang/String;");
				// Uses the same virtual or nonvirtual choice as the other properties, decided by
				// an exact match of GetType() against ThresholdType.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRecurringActionDateFormat), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRecurringActionDateFormat", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Binds the setter to Java setRecurringActionDateFormat(String).
			[global::Android.Runtime.Register ("setRecurringActionDateFormat", "(Ljava/lang/String;)V", "GetSetRecurringActionDateFormat_Ljava_lang_String_Handler")]
			set {
				if (id_setRecurringActionDateFormat_Ljava_lang_String_ == IntPtr.Zero)
					id_setRecurringActionDateFormat_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setRecurringActionDateFormat", "(Ljava/lang/String;)V");
				// New Java copy of the format string, released in the finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue *__args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setRecurringActionDateFormat_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRecurringActionDateFormat", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deletes the local reference even when the Java setter throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getRecurringFinalAmount' and count(parameter)=0]"
		static Delegate GetGetRecurringFinalAmountHandler ()
		{
			// Builds and caches the getRecurringFinalAmount callback delegate.
			if (cb_getRecurringFinalAmount == null)
				cb_getRecurringFinalAmount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRecurringFinalAmount);
			return cb_getRecurringFinalAmount;
		}
		static IntPtr n_GetRecurringFinalAmount (IntPtr jnienv, IntPtr native__this)
		{
			Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The amount crosses to Java as a string, returned as a new local reference.
			return JNIEnv.NewString (__this.RecurringFinalAmount);
		}

		#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='setRecurringFinalAmount' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		static Delegate GetSetRecurringFinalAmount_Ljava_lang_String_Handler ()
		{
			// Lazily creates the setRecurringFinalAmount callback and reuses it afterwards.
			if (cb_setRecurringFinalAmount_Ljava_lang_String_ == null)
				cb_setRecurringFinalAmount_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRecurringFinalAmount_Ljava_lang_String_);
			return cb_setRecurringFinalAmount_Ljava_lang_String_;
		}
		static void n_SetRecurringFinalAmount_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the amount string from Java. The caller keeps ownership of the reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RecurringFinalAmount = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// <para>Returns the recurring transaction final amount.</para>
		/// <para>Sets the recurring transaction final amount.</para>
		/// </summary>
		/// <returns>
		/// <para>String</para>
		/// </returns>
		/// <java-name>getRecurringFinalAmount</java-name>
		/// <java-name>setRecurringFinalAmount</java-name>
		public virtual unsafe string RecurringFinalAmount {
			// Binds the getter to Java getRecurringFinalAmount. The amount is carried as a String.
			[global::Android.Runtime.Register ("getRecurringFinalAmount", "()Ljava/lang/String;", "GetGetRecurringFinalAmountHandler")]
			get {
				if (id_getRecurringFinalAmount == IntPtr.Zero)
					id_getRecurringFinalAmount = JNIEnv.GetMethodID (class_ref, "getRecurringFinalAmount", "()Ljava/lang/String;");
				// A managed subclass calls the base Java getter nonvirtually, so it does not loop
				// back through n_GetRecurringFinalAmount.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRecurringFinalAmount), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRecurringFinalAmount", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Binds the setter to Java setRecurringFinalAmount(String).
			[global::Android.Runtime.Register ("setRecurringFinalAmount", "(Ljava/lang/String;)V", "GetSetRecurringFinalAmount_Ljava_lang_String_Handler")]
			set {
				if (id_setRecurringFinalAmount_Ljava_lang_String_ == IntPtr.Zero)
					id_setRecurringFinalAmount_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setRecurringFinalAmount", "(Ljava/lang/String;)V");
				// Local reference to the Java copy of the amount text, owned by this setter until
				// the finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue *__args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setRecurringFinalAmount_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRecurringFinalAmount", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Frees the amount string's local reference on every exit path.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getRecurringFinalAmountUnit' and count(parameter)=0]"
		static Delegate GetGetRecurringFinalAmountUnitHandler ()
		{
			// Creates and caches the getRecurringFinalAmountUnit callback delegate.
			if (cb_getRecurringFinalAmountUnit == null)
				cb_getRecurringFinalAmountUnit = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRecurringFinalAmountUnit);
			return cb_getRecurringFinalAmountUnit;
		}
		static IntPtr n_GetRecurringFinalAmountUnit (IntPtr jnienv, IntPtr native__this)
		{
			Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The value is a Java-bound object, not a string. ToLocalJniHandle returns a new local
			// reference to its Java peer, and that reference is returned to Java.
			return JNIEnv.ToLocalJniHandle (__this.RecurringFinalAmountUnit);
		}

		#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='setRecurringFinalAmountUnit' and count(parameter)=1 and parameter[1][@type='com.zaltavex.AmountUnit']]"
		static Delegate GetSetRecurringFinalAmountUnit_Lcom_zaltavex_AmountUnit_Handler ()
		{
			// Lazily builds the setRecurringFinalAmountUnit callback, with its signature keyed on
			// the com.zaltavex.AmountUnit parameter type.
			if (cb_setRecurringFinalAmountUnit_Lcom_zaltavex_AmountUnit_ == null)
				cb_setRecurringFinalAmountUnit_Lcom_zaltavex_AmountUnit_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRecurringFinalAmountUnit_Lcom_zaltavex_AmountUnit_);
			return cb_setRecurringFinalAmountUnit_Lcom_zaltavex_AmountUnit_;
		}
		static void n_SetRecurringFinalAmountUnit_Lcom_zaltavex_AmountUnit_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Finds or creates the managed AmountUnit wrapper for the Java argument. DoNotTransfer
			// leaves the reference with the caller.
			global::Com.Zaltavex.AmountUnit p0 = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.AmountUnit> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Passes the wrapped unit to the virtual RecurringFinalAmountUnit setter on the
			// managed Request.
			__this.RecurringFinalAmountUnit = p0;
		}
		#pragma warning restore 0169
	}
}
