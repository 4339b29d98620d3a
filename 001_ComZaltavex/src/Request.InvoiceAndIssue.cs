/*
 * Gives C# code access to a Java Request object's ICC type, invoice address, name, email and phone
 * lists, issue number, machine reference, manual type and offline date-time, with each getter and
 * setter forwarding to the matching Java get/set method through JNI. Calls made from C# look up
 * the Java method ID once, keep it in a static field, and then choose a virtual call when the
 * object's runtime type is exactly the bound type, or a non-virtual call otherwise. Calls made
 * from Java come in through static n_ callbacks, which the Register attributes reach by their
 * handler names. Each handler creates one wrapped delegate on first use and caches it. The
 * callbacks rebuild the managed Request and its argument from raw JNI handles, then go through the
 * same C# property, so a managed override also sees calls that start on the Java side.
 */
using System;
using Android.Runtime;

namespace Com.Zaltavex {
	public partial class Request : global::Java.Lang.Object {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getICCType' and count(parameter)=0]"
		public virtual unsafe string ICCType {
			// The Register attribute binds this getter to the Java method name and JNI signature
			// and names the handler that supplies the Java-to-managed callback, so these strings
			// must stay in step with the Java declaration.
			[global::Android.Runtime.Register ("getICCType", "()Ljava/lang/String;", "GetGetICCTypeHandler")]
			get {
				// The method ID is looked up against class_ref only while the static field is
				// still IntPtr.Zero, which means once per process in the normal case, and every
				// later get reuses it.
				if (id_getICCType == IntPtr.Zero)
					id_getICCType = JNIEnv.GetMethodID (class_ref, "getICCType", "()Ljava/lang/String;");
				// When the runtime type is exactly the bound type, a plain virtual JNI call is
				// made with the cached ID. For a managed subclass, a virtual call could reach a
				// Java override that forwards back into this managed property and loops, so the
				// else branch calls ThresholdClass's implementation non-virtually. That branch
				// looks up its method ID on every call. TransferLocalRef lets GetString take over
				// and release the returned local reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getICCType), Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getICCType", "()Ljava/lang/String;")), Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}
			// The setter is registered the same way, and its handler name encodes the single
			// String parameter type.
			[global::Android.Runtime.Register ("setICCType", "(Ljava/lang/String;)V", "GetSetICCType_Ljava_lang_String_Handler")]
			set {
				if (id_setICCType_Ljava_lang_String_ == IntPtr.Zero)
					id_setICCType_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setICCType", "(Ljava/lang/String;)V");
				// NewString creates a Java string local reference from value, and the finally
				// block deletes it even if the Java setter throws, so repeated sets do not build
				// up entries in the JNI local reference table.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// One stack-allocated JValue holds the single argument at index 0 and lasts
					// only for this call, which is why the property needs the unsafe modifier.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// The dispatch choice matches the getter's, so a subclass's Java setter is not
					// re-entered through a virtual call.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setICCType_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setICCType", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate that Java calls to getInvoiceAddress go through. It is created on
		/// the first request and stored in cb_getInvoiceAddress, so every later request gets the
		/// same instance. JNINativeWrapper.CreateDelegate wraps n_GetInvoiceAddress so native code
		/// can call it.
		/// </summary>
		static Delegate GetGetInvoiceAddressHandler ()
		{
			if (cb_getInvoiceAddress == null)
				cb_getInvoiceAddress = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInvoiceAddress);
			return cb_getInvoiceAddress;
		}

		/// <summary>
		/// Runs when Java calls getInvoiceAddress on an object that has a managed peer. It finds
		/// the Request wrapper for native__this, reads the managed InvoiceAddress (an override, if
		/// one exists) and returns a new local reference to that Address's Java object as the
		/// call's result.
		/// </summary>
		static IntPtr n_GetInvoiceAddress (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming receiver reference owned by the JNI caller, so
			// this wrapper lookup does not release it.
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.InvoiceAddress);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Creates the Action delegate for the setInvoiceAddress callback on first use and caches
		/// it. The Action shape fits a void Java method that receives the environment, the receiver
		/// and one object argument.
		/// </summary>
		static Delegate GetSetInvoiceAddress_Lcom_zaltavex_Address_Handler ()
		{
			if (cb_setInvoiceAddress_Lcom_zaltavex_Address_ == null)
				cb_setInvoiceAddress_Lcom_zaltavex_Address_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetInvoiceAddress_Lcom_zaltavex_Address_);
			return cb_setInvoiceAddress_Lcom_zaltavex_Address_;
		}

		/// <summary>
		/// This is the Java-to-managed setter path. native_p0 is wrapped as an Address without
		/// taking ownership, then assigned through the managed property so that any override runs.
		/// </summary>
		static void n_SetInvoiceAddress_Lcom_zaltavex_Address_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Zaltavex.Address p0 = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Address> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.InvoiceAddress = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The wrapper type follows the Java return signature "Lcom/zaltavex/Address;".
		/// </summary>
		public virtual unsafe global::Com.Zaltavex.Address InvoiceAddress {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getInvoiceAddress' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getInvoiceAddress", "()Lcom/zaltavex/Address;", "GetGetInvoiceAddressHandler")]
			get {
				// The method ID is cached on first use, as for ICCType, but with the
				// Address-returning signature.
				if (id_getInvoiceAddress == IntPtr.Zero)
					id_getInvoiceAddress = JNIEnv.GetMethodID (class_ref, "getInvoiceAddress", "()Lcom/zaltavex/Address;");
				// GetObject with TransferLocalRef takes ownership of the returned local reference
				// and gives back the managed Address wrapper for it. A subclass again takes the
				// non-virtual call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Address> (JNIEnv.CallObjectMethod (Handle, id_getInvoiceAddress), JniHandleOwnership.TransferLocalRef)!;
				else
					return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Address> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInvoiceAddress", "()Lcom/zaltavex/Address;")), JniHandleOwnership.TransferLocalRef)!;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='setInvoiceAddress' and count(parameter)=1 and parameter[1][@type='com.zaltavex.Address']]"
			[global::Android.Runtime.Register ("setInvoiceAddress", "(Lcom/zaltavex/Address;)V", "GetSetInvoiceAddress_Lcom_zaltavex_Address_Handler")]
			set {
				if (id_setInvoiceAddress_Lcom_zaltavex_Address_ == IntPtr.Zero)
					id_setInvoiceAddress_Lcom_zaltavex_Address_ = JNIEnv.GetMethodID (class_ref, "setInvoiceAddress", "(Lcom/zaltavex/Address;)V");
				// An object argument needs no new local reference, because JValue takes value's
				// existing Java handle directly. For that reason nothing is deleted afterwards,
				// unlike in the string and list setters.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod  (Handle, id_setInvoiceAddress_Lcom_zaltavex_Address_, __args);
					// KeepAlive keeps the Address wrapper reachable until the JNI call has
					// returned. Without it, the wrapper could be collected during the call, and
					// the Java reference behind the handle copied into __args could be released
					// while Java still uses it.
					GC.KeepAlive (value);
				} else {
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInvoiceAddress", "(Lcom/zaltavex/Address;)V"), __args);
					GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for Java calls to getInvoiceEmailAddresses and builds it only on the
		/// first request.
		/// </summary>
		static Delegate GetGetInvoiceEmailAddressesHandler ()
		{
			if (cb_getInvoiceEmailAddresses == null)
				cb_getInvoiceEmailAddresses = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInvoiceEmailAddresses);
			return cb_getInvoiceEmailAddresses;
		}

		/// <summary>
		/// JavaList.ToLocalJniHandle turns the managed IList of EmailAddress from the property into
		/// a local Java list reference, and that reference goes back to the Java caller as the
		/// return value.
		/// </summary>
		static IntPtr n_GetInvoiceEmailAddresses (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Zaltavex.EmailAddress>.ToLocalJniHandle (__this.InvoiceEmailAddresses);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the callback delegate for setInvoiceEmailAddresses, with the same
		/// Action shape as the other one-argument setters.
		/// </summary>
		static Delegate GetSetInvoiceEmailAddresses_Ljava_util_List_Handler ()
		{
			if (cb_setInvoiceEmailAddresses_Ljava_util_List_ == null)
				cb_setInvoiceEmailAddresses_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetInvoiceEmailAddresses_Ljava_util_List_);
			return cb_setInvoiceEmailAddresses_Ljava_util_List_;
		}

		static void n_SetInvoiceEmailAddresses_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JavaList.FromJniHandle with DoNotTransfer presents the incoming java.util.List as an
			// IList of EmailAddress and leaves the reference owned by the caller.
			global::System.Collections.Generic.IList<global::Com.Zaltavex.EmailAddress> p0 = global::Android.Runtime.JavaList<global::Com.Zaltavex.EmailAddress>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.InvoiceEmailAddresses = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Unlike the Address and Name properties, this list property is declared nullable, so code
		/// that reads it should allow for null.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Zaltavex.EmailAddress>? InvoiceEmailAddresses {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getInvoiceEmailAddresses' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getInvoiceEmailAddresses", "()Ljava/util/List;", "GetGetInvoiceEmailAddressesHandler")]
			get {
				if (id_getInvoiceEmailAddresses == IntPtr.Zero)
					id_getInvoiceEmailAddresses = JNIEnv.GetMethodID (class_ref, "getInvoiceEmailAddresses", "()Ljava/util/List;");
				// The returned list's local reference goes to JavaList.FromJniHandle with
				// TransferLocalRef, so the resulting IList wrapper becomes responsible for
				// releasing it.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<global::Com.Zaltavex.EmailAddress>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getInvoiceEmailAddresses), JniHandleOwnership.TransferLocalRef)!;
				else
					return global::Android.Runtime.JavaList<global::Com.Zaltavex.EmailAddress>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInvoiceEmailAddresses", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef)!;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='setInvoiceEmailAddresses' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
			[global::Android.Runtime.Register ("setInvoiceEmailAddresses", "(Ljava/util/List;)V", "GetSetInvoiceEmailAddresses_Ljava_util_List_Handler")]
			set {
				if (id_setInvoiceEmailAddresses_Ljava_util_List_ == IntPtr.Zero)
					id_setInvoiceEmailAddresses_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setInvoiceEmailAddresses", "(Ljava/util/List;)V");
				// ToLocalJniHandle turns the managed list into a Java list local reference for the
				// single argument. The finally block then deletes that reference and calls
				// GC.KeepAlive, so the managed list stays reachable until the Java setter has
				// returned, even if the setter throws.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Zaltavex.EmailAddress>.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// A subclass instance takes the non-virtual call for the same re-entry reason
					// as in the getters.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setInvoiceEmailAddresses_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInvoiceEmailAddresses", "(Ljava/util/List;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
					GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the cached delegate for Java calls to getInvoiceName the first time the runtime
		/// asks for it.
		/// </summary>
		static Delegate GetGetInvoiceNameHandler ()
		{
			if (cb_getInvoiceName == null)
				cb_getInvoiceName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInvoiceName);
			return cb_getInvoiceName;
		}

		/// <summary>
		/// Returns a fresh local reference to the Java object behind the managed InvoiceName so the
		/// Java caller receives it as the result.
		/// </summary>
		static IntPtr n_GetInvoiceName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.InvoiceName);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the callback delegate for setInvoiceName.
		/// </summary>
		static Delegate GetSetInvoiceName_Lcom_zaltavex_Name_Handler ()
		{
			if (cb_setInvoiceName_Lcom_zaltavex_Name_ == null)
				cb_setInvoiceName_Lcom_zaltavex_Name_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetInvoiceName_Lcom_zaltavex_Name_);
			return cb_setInvoiceName_Lcom_zaltavex_Name_;
		}

		static void n_SetInvoiceName_Lcom_zaltavex_Name_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming Name reference is wrapped without a transfer of ownership and then
			// assigned through the managed property.
			global::Com.Zaltavex.Name p0 = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Name> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.InvoiceName = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The type follows the "Lcom/zaltavex/Name;" signature.
		/// </summary>
		public virtual unsafe global::Com.Zaltavex.Name InvoiceName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getInvoiceName' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getInvoiceName", "()Lcom/zaltavex/Name;", "GetGetInvoiceNameHandler")]
			get {
				if (id_getInvoiceName == IntPtr.Zero)
					id_getInvoiceName = JNIEnv.GetMethodID (class_ref, "getInvoiceName", "()Lcom/zaltavex/Name;");
				// Dispatch and ownership follow InvoiceAddress, and the result is wrapped as a
				// Name.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Name> (JNIEnv.CallObjectMethod (Handle, id_getInvoiceName), JniHandleOwnership.TransferLocalRef)!;
				else
					return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Name> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInvoiceName", "()Lcom/zaltavex/Name;")), JniHandleOwnership.TransferLocalRef)!;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='setInvoiceName' and count(parameter)=1 and parameter[1][@type='com.zaltavex.Name']]"
			[global::Android.Runtime.Register ("setInvoiceName", "(Lcom/zaltavex/Name;)V", "GetSetInvoiceName_Lcom_zaltavex_Name_Handler")]
			set {
				if (id_setInvoiceName_Lcom_zaltavex_Name_ == IntPtr.Zero)
					id_setInvoiceName_Lcom_zaltavex_Name_ = JNIEnv.GetMethodID (class_ref, "setInvoiceName", "(Lcom/zaltavex/Name;)V");
				// As with InvoiceAddress, the Name's existing handle goes straight into the
				// argument, so each branch only needs KeepAlive after the call and no
				// DeleteLocalRef.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod  (Handle, id_setInvoiceName_Lcom_zaltavex_Name_, __args);
					GC.KeepAlive (value);
				} else {
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInvoiceName", "(Lcom/zaltavex/Name;)V"), __args);
					GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for Java calls to getInvoicePhoneNumbers and creates it only once.
		/// </summary>
		static Delegate GetGetInvoicePhoneNumbersHandler ()
		{
			if (cb_getInvoicePhoneNumbers == null)
				cb_getInvoicePhoneNumbers = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInvoicePhoneNumbers);
			return cb_getInvoicePhoneNumbers;
		}

		static IntPtr n_GetInvoicePhoneNumbers (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed IList of PhoneNumber into a Java list local reference that is
			// returned to the Java caller.
			return global::Android.Runtime.JavaList<global::Com.Zaltavex.PhoneNumber>.ToLocalJniHandle (__this.InvoicePhoneNumbers);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the callback delegate for setInvoicePhoneNumbers.
		/// </summary>
		static Delegate GetSetInvoicePhoneNumbers_Ljava_util_List_Handler ()
		{
			if (cb_setInvoicePhoneNumbers_Ljava_util_List_ == null)
				cb_setInvoicePhoneNumbers_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetInvoicePhoneNumbers_Ljava_util_List_);
			return cb_setInvoicePhoneNumbers_Ljava_util_List_;
		}

		static void n_SetInvoicePhoneNumbers_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming java.util.List is presented as an IList of PhoneNumber without taking
			// ownership, then handed to the managed setter.
			global::System.Collections.Generic.IList<global::Com.Zaltavex.PhoneNumber> p0 = global::Android.Runtime.JavaList<global::Com.Zaltavex.PhoneNumber>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.InvoicePhoneNumbers = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// This is declared nullable like InvoiceEmailAddresses and follows the same list
		/// marshaling in both directions.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Zaltavex.PhoneNumber>? InvoicePhoneNumbers {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getInvoicePhoneNumbers' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getInvoicePhoneNumbers", "()Ljava/util/List;", "GetGetInvoicePhoneNumbersHandler")]
			get {
				if (id_getInvoicePhoneNumbers == IntPtr.Zero)
					id_getInvoicePhoneNumbers = JNIEnv.GetMethodID (class_ref, "getInvoicePhoneNumbers", "()Ljava/util/List;");
				// The Java list result is wrapped with TransferLocalRef, which gives the wrapper
				// ownership of the returned local reference.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<global::Com.Zaltavex.PhoneNumber>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getInvoicePhoneNumbers), JniHandleOwnership.TransferLocalRef)!;
				else
					return global::Android.Runtime.JavaList<global::Com.Zaltavex.PhoneNumber>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInvoicePhoneNumbers", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef)!;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='setInvoicePhoneNumbers' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
			[global::Android.Runtime.Register ("setInvoicePhoneNumbers", "(Ljava/util/List;)V", "GetSetInvoicePhoneNumbers_Ljava_util_List_Handler")]
			set {
				if (id_setInvoicePhoneNumbers_Ljava_util_List_ == IntPtr.Zero)
					id_setInvoicePhoneNumbers_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setInvoicePhoneNumbers", "(Ljava/util/List;)V");
				// The managed list is turned into a Java list local reference before the call. The
				// finally block releases it and keeps value reachable until the call completes.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Zaltavex.PhoneNumber>.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setInvoicePhoneNumbers_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInvoicePhoneNumbers", "(Ljava/util/List;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
					GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for Java calls to getIssueNumber on first use and reuses it
		/// afterwards.
		/// </summary>
		static Delegate GetGetIssueNumberHandler ()
		{
			if (cb_getIssueNumber == null)
				cb_getIssueNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIssueNumber);
			return cb_getIssueNumber;
		}

		static IntPtr n_GetIssueNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString creates a Java string local reference from the managed IssueNumber, and
			// that reference goes to the Java caller as the return value, so it is not deleted
			// here.
			return JNIEnv.NewString (__this.IssueNumber);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetIssueNumber_Ljava_lang_String_Handler ()
		{
			if (cb_setIssueNumber_Ljava_lang_String_ == null)
				cb_setIssueNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIssueNumber_Ljava_lang_String_);
			return cb_setIssueNumber_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setIssueNumber: the receiver is resolved, and the argument is
		/// turned into a C# string before the property is set.
		/// </summary>
		static void n_SetIssueNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString with DoNotTransfer reads the Java string into a C# string and leaves the
			// caller's reference in place.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.IssueNumber = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The string properties carry no nullable annotation, and the ! operators only silence
		/// nullability warnings on values read back from Java.
		/// </summary>
		public virtual unsafe string IssueNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getIssueNumber' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getIssueNumber", "()Ljava/lang/String;", "GetGetIssueNumberHandler")]
			get {
				if (id_getIssueNumber == IntPtr.Zero)
					id_getIssueNumber = JNIEnv.GetMethodID (class_ref, "getIssueNumber", "()Ljava/lang/String;");
				// For a subclass, the getter looks up the method ID on ThresholdClass each time
				// instead of using the cached field.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getIssueNumber), Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIssueNumber", "()Ljava/lang/String;")), Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='setIssueNumber' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setIssueNumber", "(Ljava/lang/String;)V", "GetSetIssueNumber_Ljava_lang_String_Handler")]
			set {
				if (id_setIssueNumber_Ljava_lang_String_ == IntPtr.Zero)
					id_setIssueNumber_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setIssueNumber", "(Ljava/lang/String;)V");
				// The temporary Java string for the argument is released in finally once the call
				// has finished or thrown.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setIssueNumber_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIssueNumber", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for Java calls to getMachineReference and creates it on the first
		/// request.
		/// </summary>
		static Delegate GetGetMachineReferenceHandler ()
		{
			if (cb_getMachineReference == null)
				cb_getMachineReference = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMachineReference);
			return cb_getMachineReference;
		}

		static IntPtr n_GetMachineReference (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new Java string built from the managed MachineReference, and its ownership
			// passes to the Java caller.
			return JNIEnv.NewString (__this.MachineReference);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the callback delegate for setMachineReference.
		/// </summary>
		static Delegate GetSetMachineReference_Ljava_lang_String_Handler ()
		{
			if (cb_setMachineReference_Ljava_lang_String_ == null)
				cb_setMachineReference_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMachineReference_Ljava_lang_String_);
			return cb_setMachineReference_Ljava_lang_String_;
		}

		static void n_SetMachineReference_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument is read into a C# string without releasing the caller's reference and
			// is then passed to the managed setter.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.MachineReference = p0;
		}
#pragma warning restore 0169

		public virtual unsafe string MachineReference {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getMachineReference' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getMachineReference", "()Ljava/lang/String;", "GetGetMachineReferenceHandler")]
			get {
				if (id_getMachineReference == IntPtr.Zero)
					id_getMachineReference = JNIEnv.GetMethodID (class_ref, "getMachineReference", "()Ljava/lang/String;");
				// A virtual call with the cached ID is used only when the object is exactly the
				// bound type.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMachineReference), Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMachineReference", "()Ljava/lang/String;")), Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='setMachineReference' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setMachineReference", "(Ljava/lang/String;)V", "GetSetMachineReference_Ljava_lang_String_Handler")]
			set {
				if (id_setMachineReference_Ljava_lang_String_ == IntPtr.Zero)
					id_setMachineReference_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMachineReference", "(Ljava/lang/String;)V");
				// The Java string argument is created here and deleted in finally, which keeps
				// local references balanced on every path.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMachineReference_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMachineReference", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for Java calls to getManualType and builds it on first use.
		/// </summary>
		static Delegate GetGetManualTypeHandler ()
		{
			if (cb_getManualType == null)
				cb_getManualType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetManualType);
			return cb_getManualType;
		}

		static IntPtr n_GetManualType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a fresh Java string for the managed ManualType, and the Java caller takes
			// ownership of it.
			return JNIEnv.NewString (__this.ManualType);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the callback delegate for setManualType.
		/// </summary>
		static Delegate GetSetManualType_Ljava_lang_String_Handler ()
		{
			if (cb_setManualType_Ljava_lang_String_ == null)
				cb_setManualType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetManualType_Ljava_lang_String_);
			return cb_setManualType_Ljava_lang_String_;
		}

		static void n_SetManualType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the Java argument into a C# string with DoNotTransfer, then assigns it through
			// the property.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ManualType = p0;
		}
#pragma warning restore 0169

		public virtual unsafe string ManualType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getManualType' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getManualType", "()Ljava/lang/String;", "GetGetManualTypeHandler")]
			get {
				if (id_getManualType == IntPtr.Zero)
					id_getManualType = JNIEnv.GetMethodID (class_ref, "getManualType", "()Ljava/lang/String;");
				// TransferLocalRef hands the returned string reference to GetString, which
				// releases it after reading.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getManualType), Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getManualType", "()Ljava/lang/String;")), Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='setManualType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setManualType", "(Ljava/lang/String;)V", "GetSetManualType_Ljava_lang_String_Handler")]
			set {
				if (id_setManualType_Ljava_lang_String_ == IntPtr.Zero)
					id_setManualType_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setManualType", "(Ljava/lang/String;)V");
				// The argument string is released in finally even if the Java method throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setManualType_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setManualType", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Holds the delegate for Java calls to getOfflineDateTime and stays null until
		/// GetGetOfflineDateTimeHandler first runs.
		/// </summary>
		static Delegate cb_getOfflineDateTime;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first request and then returns the same cached instance.
		/// </summary>
		static Delegate GetGetOfflineDateTimeHandler ()
		{
			if (cb_getOfflineDateTime == null)
				cb_getOfflineDateTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOfflineDateTime);
			return cb_getOfflineDateTime;
		}

		static IntPtr n_GetOfflineDateTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new Java string for the managed OfflineDateTime, and the Java caller
			// receives ownership of it.
			return JNIEnv.NewString (__this.OfflineDateTime);
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the delegate for Java calls to setOfflineDateTime and is filled in lazily by its
		/// handler.
		/// </summary>
		static Delegate cb_setOfflineDateTime_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetOfflineDateTime_Ljava_lang_String_Handler ()
		{
			if (cb_setOfflineDateTime_Ljava_lang_String_ == null)
				cb_setOfflineDateTime_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOfflineDateTime_Ljava_lang_String_);
			return cb_setOfflineDateTime_Ljava_lang_String_;
		}

		/// <summary>
		/// Resolves the Request for native__this, reads the string argument without taking
		/// ownership and assigns it through the managed OfflineDateTime property.
		/// </summary>
		static void n_SetOfflineDateTime_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OfflineDateTime = p0;
		}
#pragma warning restore 0169
	}
}
