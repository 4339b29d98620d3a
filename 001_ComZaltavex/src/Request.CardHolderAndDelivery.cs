/*
 * Exposes the card-holder, card, currency and delivery accessors of a Java Request object to .NET,
 * and lets Java reach managed overrides of those accessors. Each property getter or setter looks
 * up its JNI method ID on first use and caches it. It then marshals the value: strings through
 * NewString/GetString, lists through JavaList, wrapped objects through their handles, and bool
 * directly. The Java method is called virtually when the instance is exactly the bound type, or
 * non-virtually on ThresholdClass when it is a managed subclass. In the other direction, the
 * Get...Handler methods lazily build and cache delegates for the n_ methods, which recover the
 * managed instance from the JNI handle and forward to the virtual property.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Android.Runtime;

namespace Com.Zaltavex
{
	public partial class Request : global::Java.Lang.Object
	{
		/// <summary>
		/// Cached callback delegate for setCardHolderEmailAddresses; it stays null until the
		/// handler below first runs and is then reused, shared by all instances.
		/// </summary>
		static Delegate cb_setCardHolderEmailAddresses_Ljava_util_List_;
		/// <summary>
		/// Named as the third argument of the setter's Register attribute, so the runtime calls it
		/// to get the native callback Java uses when a managed subclass overrides
		/// setCardHolderEmailAddresses.
		/// </summary>
		static Delegate GetSetCardHolderEmailAddresses_Ljava_util_List_Handler ()
		{
			// Built lazily on the first request; JNINativeWrapper.CreateDelegate wraps the static
			// n_ method so it can serve as a JNI native callback.
			if (cb_setCardHolderEmailAddresses_Ljava_util_List_ == null)
				cb_setCardHolderEmailAddresses_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCardHolderEmailAddresses_Ljava_util_List_);
			// Later calls return the same delegate instance instead of wrapping the method again.
			return cb_setCardHolderEmailAddresses_Ljava_util_List_;
		}

		/// <summary>
		/// Java-to-managed bridge: jnienv is the JNI environment, native__this the Java Request,
		/// native_p0 the java.util.List argument.
		/// </summary>
		static void n_SetCardHolderEmailAddresses_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer because these handles belong to the JNI call frame; the managed
			// wrapper must not delete them.
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the incoming java.util.List handle into an IList of EmailAddress, again
			// without taking ownership of the JNI reference.
			IList<global::Com.Zaltavex.EmailAddress> p0 = global::Android.Runtime.JavaList<global::Com.Zaltavex.EmailAddress>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual property, so a managed override of the setter is the
			// code that actually runs.
			__this.CardHolderEmailAddresses = p0;
		}

		/// <summary>
		/// JNI method IDs for the getter and setter. IntPtr.Zero means not resolved yet; once
		/// resolved against class_ref they are shared by every instance.
		/// </summary>
		static IntPtr id_getCardHolderEmailAddresses;
		/// <summary>
		/// Filled by the setter on its first call, using the JNI signature (Ljava/util/List;)V.
		/// </summary>
		static IntPtr id_setCardHolderEmailAddresses_Ljava_util_List_;
		/// <summary>
		/// Reading or writing this property performs a JNI call each time; nothing is cached on the
		/// managed side except the method IDs.
		/// </summary>
		public virtual unsafe IList<global::Com.Zaltavex.EmailAddress> CardHolderEmailAddresses {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getCardHolderEmailAddresses' and count(parameter)=0]"
			[Register ("getCardHolderEmailAddresses", "()Ljava/util/List;", "GetGetCardHolderEmailAddressesHandler")]
			get {
				// First call resolves the ID by name and the JNI signature ()Ljava/util/List;
				// every later call reuses it.
				if (id_getCardHolderEmailAddresses == IntPtr.Zero)
					id_getCardHolderEmailAddresses = JNIEnv.GetMethodID (class_ref, "getCardHolderEmailAddresses", "()Ljava/util/List;");


				// If the runtime type is exactly the bound type, a normal virtual JNI call is
				// enough. For a managed subclass, a virtual call could dispatch back into the
				// subclass override and recurse, so the Java implementation on ThresholdClass is
				// called non-virtually; that ID is looked up on every call and not cached.
				// TransferLocalRef hands the returned local reference to the list wrapper, which
				// releases it.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<global::Com.Zaltavex.EmailAddress>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getCardHolderEmailAddresses), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList<global::Com.Zaltavex.EmailAddress>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCardHolderEmailAddresses", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='setCardHolderEmailAddresses' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.zaltavex.EmailAddress&gt;']]"
			[Register ("setCardHolderEmailAddresses", "(Ljava/util/List;)V", "GetSetCardHolderEmailAddresses_Ljava_util_List_Handler")]
			set {
				// Same lazy ID lookup as the getter, with the setter's signature.
				if (id_setCardHolderEmailAddresses_Ljava_util_List_ == IntPtr.Zero)
					id_setCardHolderEmailAddresses_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setCardHolderEmailAddresses", "(Ljava/util/List;)V");

				// The managed list becomes a Java list local reference owned by this setter, which
				// is why the call sits in try/finally.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Zaltavex.EmailAddress>.ToLocalJniHandle (value);
				try {
					// One-slot argument buffer on the stack; it lives only until the setter
					// returns and needs no freeing.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// Same dispatch rule as the getter: a virtual call for the exact bound type, a
					// non-virtual call on ThresholdClass for subclasses.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCardHolderEmailAddresses_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCardHolderEmailAddresses", "(Ljava/util/List;)V"), __args);
				} finally {
					// Runs even if the Java call throws, so repeated sets do not pile up local
					// references in the current JNI frame.
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed list reachable until the Java call has finished with the
					// reference derived from it.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the setCardHolderName callback, created on first request by the
		/// handler below.
		/// </summary>
		static Delegate cb_setCardHolderName_Lcom_zaltavex_Name_;
#pragma warning disable 0169
		static Delegate GetSetCardHolderName_Lcom_zaltavex_Name_Handler ()
		{
			if (cb_setCardHolderName_Lcom_zaltavex_Name_ == null)
				cb_setCardHolderName_Lcom_zaltavex_Name_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCardHolderName_Lcom_zaltavex_Name_);
			return cb_setCardHolderName_Lcom_zaltavex_Name_;
		}

		/// <summary>
		/// Java-to-managed bridge for setCardHolderName: it rebuilds both the Request and the Name
		/// wrapper from borrowed handles and then calls the virtual setter.
		/// </summary>
		static void n_SetCardHolderName_Lcom_zaltavex_Name_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject with DoNotTransfer gives a managed Name for the handle without taking over
			// the reference Java passed in.
			global::Com.Zaltavex.Name p0 = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Name> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CardHolderName = p0;
		}

		/// <summary>
		/// Delegate cache for the getCardHolderName callback, named in the getter's Register
		/// attribute.
		/// </summary>
		static Delegate cb_getCardHolderName;
#pragma warning disable 0169
		static Delegate GetGetCardHolderNameHandler ()
		{
			if (cb_getCardHolderName == null)
				cb_getCardHolderName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardHolderName);
			return cb_getCardHolderName;
		}

		/// <summary>
		/// Called from Java when a managed subclass overrides getCardHolderName; the return value
		/// is a JNI handle, not a managed object.
		/// </summary>
		static IntPtr n_GetCardHolderName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a fresh local reference to the Name's Java peer,
			// independent of the handle the managed Name keeps.
			return JNIEnv.ToLocalJniHandle (__this.CardHolderName);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method IDs for the Name accessors, resolved lazily against class_ref.
		/// </summary>
		static IntPtr id_getCardHolderName;
		static IntPtr id_setCardHolderName_Lcom_zaltavex_Name_;
		public virtual unsafe global::Com.Zaltavex.Name CardHolderName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getCardHolderName' and count(parameter)=0]"
			[Register ("getCardHolderName", "()Lcom/zaltavex/Name;", "GetGetCardHolderNameHandler")]
			get {
				if (id_getCardHolderName == IntPtr.Zero)
					id_getCardHolderName = JNIEnv.GetMethodID (class_ref, "getCardHolderName", "()Lcom/zaltavex/Name;");


				// Virtual call for the exact type, non-virtual on ThresholdClass for subclasses.
				// TransferLocalRef passes the returned reference to the Name wrapper, which is
				// then responsible for releasing it.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Name> (JNIEnv.CallObjectMethod  (Handle, id_getCardHolderName), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Name> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCardHolderName", "()Lcom/zaltavex/Name;")), JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='setCardHolderName' and count(parameter)=1 and parameter[1][@type='com.zaltavex.Name']]"
			[Register ("setCardHolderName", "(Lcom/zaltavex/Name;)V", "GetSetCardHolderName_Lcom_zaltavex_Name_Handler")]
			set {
				if (id_setCardHolderName_Lcom_zaltavex_Name_ == IntPtr.Zero)
					id_setCardHolderName_Lcom_zaltavex_Name_ = JNIEnv.GetMethodID (class_ref, "setCardHolderName", "(Lcom/zaltavex/Name;)V");

				// Unlike the list and string setters, no temporary reference is created here.
				// JValue takes the Name's existing handle, so there is nothing to delete and no
				// try/finally.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod  (Handle, id_setCardHolderName_Lcom_zaltavex_Name_, __args);
					// Holds the Name wrapper, and with it the handle placed in __args, until the
					// JNI call has returned.
					GC.KeepAlive (value);
				} else {
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCardHolderName", "(Lcom/zaltavex/Name;)V"), __args);
					// Needed on the subclass path too, since both branches pass the same borrowed
					// handle.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Phone-number list accessors follow the same pattern as the card-holder email list, with
		/// PhoneNumber elements.
		/// </summary>
		static Delegate cb_setCardHolderPhoneNumbers_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetCardHolderPhoneNumbers_Ljava_util_List_Handler ()
		{
			if (cb_setCardHolderPhoneNumbers_Ljava_util_List_ == null)
				cb_setCardHolderPhoneNumbers_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCardHolderPhoneNumbers_Ljava_util_List_);
			return cb_setCardHolderPhoneNumbers_Ljava_util_List_;
		}

		/// <summary>
		/// Borrowed handles in, virtual property assignment out, so a managed override of the
		/// setter runs.
		/// </summary>
		static void n_SetCardHolderPhoneNumbers_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java list argument is read without taking ownership of the JNI reference.
			IList<global::Com.Zaltavex.PhoneNumber> p0 = global::Android.Runtime.JavaList<global::Com.Zaltavex.PhoneNumber>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CardHolderPhoneNumbers = p0;
		}

		static Delegate cb_getCardHolderPhoneNumbers;
#pragma warning disable 0169
		static Delegate GetGetCardHolderPhoneNumbersHandler ()
		{
			if (cb_getCardHolderPhoneNumbers == null)
				cb_getCardHolderPhoneNumbers = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardHolderPhoneNumbers);
			return cb_getCardHolderPhoneNumbers;
		}

		/// <summary>
		/// Serves a managed override of getCardHolderPhoneNumbers to Java.
		/// </summary>
		static IntPtr n_GetCardHolderPhoneNumbers (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a Java list local reference from the managed property value; that reference
			// is what Java receives.
			return global::Android.Runtime.JavaList<global::Com.Zaltavex.PhoneNumber>.ToLocalJniHandle (__this.CardHolderPhoneNumbers);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the phone-number accessors, looked up once and shared.
		/// </summary>
		static IntPtr id_getCardHolderPhoneNumbers;
		static IntPtr id_setCardHolderPhoneNumbers_Ljava_util_List_;
		public virtual unsafe IList<global::Com.Zaltavex.PhoneNumber> CardHolderPhoneNumbers {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getCardHolderPhoneNumbers' and count(parameter)=0]"
			[Register ("getCardHolderPhoneNumbers", "()Ljava/util/List;", "GetGetCardHolderPhoneNumbersHandler")]
			get {
				if (id_getCardHolderPhoneNumbers == IntPtr.Zero)
					id_getCardHolderPhoneNumbers = JNIEnv.GetMethodID (class_ref, "getCardHolderPhoneNumbers", "()Ljava/util/List;");


				// Exact-type check picks the virtual or the non-virtual JNI call. The returned
				// local reference is transferred to the list wrapper.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<global::Com.Zaltavex.PhoneNumber>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getCardHolderPhoneNumbers), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList<global::Com.Zaltavex.PhoneNumber>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCardHolderPhoneNumbers", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='setCardHolderPhoneNumbers' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.zaltavex.PhoneNumber&gt;']]"
			[Register ("setCardHolderPhoneNumbers", "(Ljava/util/List;)V", "GetSetCardHolderPhoneNumbers_Ljava_util_List_Handler")]
			set {
				if (id_setCardHolderPhoneNumbers_Ljava_util_List_ == IntPtr.Zero)
					id_setCardHolderPhoneNumbers_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setCardHolderPhoneNumbers", "(Ljava/util/List;)V");

				// Converted list reference owned by this setter and released in the finally block.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Zaltavex.PhoneNumber>.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCardHolderPhoneNumbers_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCardHolderPhoneNumbers", "(Ljava/util/List;)V"), __args);
				} finally {
					// Deleted whether or not the Java call succeeds.
					JNIEnv.DeleteLocalRef (native_value);
					// Prevents the managed list from being collected while Java still reads the
					// reference made from it.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// String accessors for CardReference, with strings marshalled as new Java strings in each
		/// direction.
		/// </summary>
		static Delegate cb_setCardReference_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCardReference_Ljava_lang_String_Handler ()
		{
			if (cb_setCardReference_Ljava_lang_String_ == null)
				cb_setCardReference_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCardReference_Ljava_lang_String_);
			return cb_setCardReference_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed bridge for setCardReference.
		/// </summary>
		static void n_SetCardReference_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString reads the Java string argument into a .NET string; DoNotTransfer leaves
			// the argument reference to JNI.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CardReference = p0;
		}

		static Delegate cb_getCardReference;
#pragma warning disable 0169
		static Delegate GetGetCardReferenceHandler ()
		{
			if (cb_getCardReference == null)
				cb_getCardReference = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardReference);
			return cb_getCardReference;
		}

		/// <summary>
		/// Serves a managed override of getCardReference to Java.
		/// </summary>
		static IntPtr n_GetCardReference (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates a new Java string local reference from the managed value, and that
			// reference is returned to Java.
			return JNIEnv.NewString (__this.CardReference);
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazily resolved method IDs for the CardReference getter and setter.
		/// </summary>
		static IntPtr id_getCardReference;
		static IntPtr id_setCardReference_Ljava_lang_String_;
		public virtual unsafe string CardReference {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getCardReference' and count(parameter)=0]"
			[Register ("getCardReference", "()Ljava/lang/String;", "GetGetCardReferenceHandler")]
			get {
				if (id_getCardReference == IntPtr.Zero)
					id_getCardReference = JNIEnv.GetMethodID (class_ref, "getCardReference", "()Ljava/lang/String;");


				// GetString reads the returned Java string, and TransferLocalRef makes it release
				// that local reference afterwards.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCardReference), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCardReference", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='setCardReference' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setCardReference", "(Ljava/lang/String;)V", "GetSetCardReference_Ljava_lang_String_Handler")]
			set {
				if (id_setCardReference_Ljava_lang_String_ == IntPtr.Zero)
					id_setCardReference_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCardReference", "(Ljava/lang/String;)V");

				// A .NET string has no Java peer, so a temporary Java string is created for the
				// call and deleted in finally. No managed wrapper is involved, so there is no
				// GC.KeepAlive.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCardReference_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCardReference", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Releases the temporary Java string even when the call throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Boolean accessors for Contactless; values cross JNI as plain values (signature Z) with
		/// no handles to manage.
		/// </summary>
		static Delegate cb_setContactless_Z;
#pragma warning disable 0169
		static Delegate GetSetContactless_ZHandler ()
		{
			if (cb_setContactless_Z == null)
				cb_setContactless_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetContactless_Z);
			return cb_setContactless_Z;
		}

		/// <summary>
		/// The bool arrives by value, so only the Request handle needs resolving.
		/// </summary>
		static void n_SetContactless_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Contactless = p0;
		}

		static Delegate cb_getContactless;
#pragma warning disable 0169
		static Delegate GetGetContactlessHandler ()
		{
			if (cb_getContactless == null)
				cb_getContactless = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetContactless);
			return cb_getContactless;
		}

		/// <summary>
		/// Returns the managed property value directly to Java; no reference is created.
		/// </summary>
		static bool n_GetContactless (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Contactless;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for getContactless and setContactless, cached after the first lookup.
		/// </summary>
		static IntPtr id_getContactless;
		static IntPtr id_setContactless_Z;
		public virtual unsafe bool Contactless {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getContactless' and count(parameter)=0]"
			[Register ("getContactless", "()Z", "GetGetContactlessHandler")]
			get {
				if (id_getContactless == IntPtr.Zero)
					id_getContactless = JNIEnv.GetMethodID (class_ref, "getContactless", "()Z");


				// CallBooleanMethod returns the value itself, so there is no reference to release;
				// the non-virtual branch is used for subclasses.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_getContactless);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContactless", "()Z"));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='setContactless' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setContactless", "(Z)V", "GetSetContactless_ZHandler")]
			set {
				if (id_setContactless_Z == IntPtr.Zero)
					id_setContactless_Z = JNIEnv.GetMethodID (class_ref, "setContactless", "(Z)V");

				// The bool is copied into the JValue slot, so no local reference is made and no
				// try/finally or KeepAlive is needed.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setContactless_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setContactless", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// CurrencyCode string accessors use the same string handling as CardReference.
		/// </summary>
		static Delegate cb_setCurrencyCode_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCurrencyCode_Ljava_lang_String_Handler ()
		{
			if (cb_setCurrencyCode_Ljava_lang_String_ == null)
				cb_setCurrencyCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCurrencyCode_Ljava_lang_String_);
			return cb_setCurrencyCode_Ljava_lang_String_;
		}

		static void n_SetCurrencyCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Java string is read into a .NET string without taking ownership of the
			// argument reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CurrencyCode = p0;
		}

		static Delegate cb_getCurrencyCode;
#pragma warning disable 0169
		static Delegate GetGetCurrencyCodeHandler ()
		{
			if (cb_getCurrencyCode == null)
				cb_getCurrencyCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrencyCode);
			return cb_getCurrencyCode;
		}

		static IntPtr n_GetCurrencyCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local string reference built from the managed CurrencyCode value.
			return JNIEnv.NewString (__this.CurrencyCode);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the CurrencyCode accessors, resolved once against class_ref.
		/// </summary>
		static IntPtr id_getCurrencyCode;
		static IntPtr id_setCurrencyCode_Ljava_lang_String_;
		public virtual unsafe string CurrencyCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getCurrencyCode' and count(parameter)=0]"
			[Register ("getCurrencyCode", "()Ljava/lang/String;", "GetGetCurrencyCodeHandler")]
			get {
				if (id_getCurrencyCode == IntPtr.Zero)
					id_getCurrencyCode = JNIEnv.GetMethodID (class_ref, "getCurrencyCode", "()Ljava/lang/String;");


				// The string returned by Java is read and its local reference released through
				// TransferLocalRef.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCurrencyCode), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrencyCode", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='setCurrencyCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setCurrencyCode", "(Ljava/lang/String;)V", "GetSetCurrencyCode_Ljava_lang_String_Handler")]
			set {
				if (id_setCurrencyCode_Ljava_lang_String_ == IntPtr.Zero)
					id_setCurrencyCode_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCurrencyCode", "(Ljava/lang/String;)V");

				// Temporary Java string for the argument, owned by this setter.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCurrencyCode_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCurrencyCode", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deleted after the call, on both success and failure.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// DeliveryAddress accessors pass an Address wrapper by its handle, like CardHolderName.
		/// </summary>
		static Delegate cb_setDeliveryAddress_Lcom_zaltavex_Address_;
#pragma warning disable 0169
		static Delegate GetSetDeliveryAddress_Lcom_zaltavex_Address_Handler ()
		{
			if (cb_setDeliveryAddress_Lcom_zaltavex_Address_ == null)
				cb_setDeliveryAddress_Lcom_zaltavex_Address_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDeliveryAddress_Lcom_zaltavex_Address_);
			return cb_setDeliveryAddress_Lcom_zaltavex_Address_;
		}

		static void n_SetDeliveryAddress_Lcom_zaltavex_Address_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Finds or creates the managed Address for the borrowed handle without taking
			// ownership.
			global::Com.Zaltavex.Address p0 = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Address> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DeliveryAddress = p0;
		}

		static Delegate cb_getDeliveryAddress;
#pragma warning disable 0169
		static Delegate GetGetDeliveryAddressHandler ()
		{
			if (cb_getDeliveryAddress == null)
				cb_getDeliveryAddress = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeliveryAddress);
			return cb_getDeliveryAddress;
		}

		/// <summary>
		/// Serves a managed override of getDeliveryAddress to Java.
		/// </summary>
		static IntPtr n_GetDeliveryAddress (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a fresh local reference to the Address's Java peer.
			return JNIEnv.ToLocalJniHandle (__this.DeliveryAddress);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the DeliveryAddress accessors, resolved lazily and shared.
		/// </summary>
		static IntPtr id_getDeliveryAddress;
		static IntPtr id_setDeliveryAddress_Lcom_zaltavex_Address_;
		public virtual unsafe global::Com.Zaltavex.Address DeliveryAddress {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getDeliveryAddress' and count(parameter)=0]"
			[Register ("getDeliveryAddress", "()Lcom/zaltavex/Address;", "GetGetDeliveryAddressHandler")]
			get {
				if (id_getDeliveryAddress == IntPtr.Zero)
					id_getDeliveryAddress = JNIEnv.GetMethodID (class_ref, "getDeliveryAddress", "()Lcom/zaltavex/Address;");


				// The returned local reference is transferred to the Address wrapper, on either
				// dispatch path.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Address> (JNIEnv.CallObjectMethod  (Handle, id_getDeliveryAddress), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Address> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeliveryAddress", "()Lcom/zaltavex/Address;")), JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='setDeliveryAddress' and count(parameter)=1 and parameter[1][@type='com.zaltavex.Address']]"
			[Register ("setDeliveryAddress", "(Lcom/zaltavex/Address;)V", "GetSetDeliveryAddress_Lcom_zaltavex_Address_Handler")]
			set {
				if (id_setDeliveryAddress_Lcom_zaltavex_Address_ == IntPtr.Zero)
					id_setDeliveryAddress_Lcom_zaltavex_Address_ = JNIEnv.GetMethodID (class_ref, "setDeliveryAddress", "(Lcom/zaltavex/Address;)V");

				// The existing Address handle goes straight into the argument slot; no temporary
				// reference is created.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod  (Handle, id_setDeliveryAddress_Lcom_zaltavex_Address_, __args);
					// Keeps the Address wrapper and its handle alive for the length of the JNI
					// call.
					GC.KeepAlive (value);
				} else {
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDeliveryAddress", "(Lcom/zaltavex/Address;)V"), __args);
					// Same guarantee on the non-virtual subclass path.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// DeliveryEmailAddresses list accessors mirror the card-holder email list.
		/// </summary>
		static Delegate cb_setDeliveryEmailAddresses_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetDeliveryEmailAddresses_Ljava_util_List_Handler ()
		{
			if (cb_setDeliveryEmailAddresses_Ljava_util_List_ == null)
				cb_setDeliveryEmailAddresses_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDeliveryEmailAddresses_Ljava_util_List_);
			return cb_setDeliveryEmailAddresses_Ljava_util_List_;
		}

		static void n_SetDeliveryEmailAddresses_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java list argument is read with DoNotTransfer, leaving the reference to JNI.
			IList<global::Com.Zaltavex.EmailAddress> p0 = global::Android.Runtime.JavaList<global::Com.Zaltavex.EmailAddress>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual property so a managed override of the setter runs.
			__this.DeliveryEmailAddresses = p0;
		}

		static Delegate cb_getDeliveryEmailAddresses;
#pragma warning disable 0169
		static Delegate GetGetDeliveryEmailAddressesHandler ()
		{
			if (cb_getDeliveryEmailAddresses == null)
				cb_getDeliveryEmailAddresses = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeliveryEmailAddresses);
			return cb_getDeliveryEmailAddresses;
		}

		/// <summary>
		/// Serves a managed override of getDeliveryEmailAddresses to Java.
		/// </summary>
		static IntPtr n_GetDeliveryEmailAddresses (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new Java list local reference built from the managed property value.
			return global::Android.Runtime.JavaList<global::Com.Zaltavex.EmailAddress>.ToLocalJniHandle (__this.DeliveryEmailAddresses);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the delivery email accessors, resolved once and shared.
		/// </summary>
		static IntPtr id_getDeliveryEmailAddresses;
		static IntPtr id_setDeliveryEmailAddresses_Ljava_util_List_;
		public virtual unsafe IList<global::Com.Zaltavex.EmailAddress> DeliveryEmailAddresses {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getDeliveryEmailAddresses' and count(parameter)=0]"
			[Register ("getDeliveryEmailAddresses", "()Ljava/util/List;", "GetGetDeliveryEmailAddressesHandler")]
			get {
				if (id_getDeliveryEmailAddresses == IntPtr.Zero)
					id_getDeliveryEmailAddresses = JNIEnv.GetMethodID (class_ref, "getDeliveryEmailAddresses", "()Ljava/util/List;");


				// The exact-type check picks virtual or non-virtual dispatch; the returned list
				// reference is transferred to the wrapper.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<global::Com.Zaltavex.EmailAddress>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getDeliveryEmailAddresses), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList<global::Com.Zaltavex.EmailAddress>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeliveryEmailAddresses", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='setDeliveryEmailAddresses' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.zaltavex.EmailAddress&gt;']]"
			[Register ("setDeliveryEmailAddresses", "(Ljava/util/List;)V", "GetSetDeliveryEmailAddresses_Ljava_util_List_Handler")]
			set {
				if (id_setDeliveryEmailAddresses_Ljava_util_List_ == IntPtr.Zero)
					id_setDeliveryEmailAddresses_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setDeliveryEmailAddresses", "(Ljava/util/List;)V");

				// The temporary Java list made from the value is released in the finally block.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Zaltavex.EmailAddress>.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setDeliveryEmailAddresses_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDeliveryEmailAddresses", "(Ljava/util/List;)V"), __args);
				} finally {
					// Prevents local references from building up across repeated sets.
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed list reachable until the Java call has returned.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the setDeliveryName callback, created the first time its handler runs
		/// and then reused.
		/// </summary>
		static Delegate cb_setDeliveryName_Lcom_zaltavex_Name_;
#pragma warning disable 0169
		static Delegate GetSetDeliveryName_Lcom_zaltavex_Name_Handler ()
		{
			if (cb_setDeliveryName_Lcom_zaltavex_Name_ == null)
				cb_setDeliveryName_Lcom_zaltavex_Name_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDeliveryName_Lcom_zaltavex_Name_);
			return cb_setDeliveryName_Lcom_zaltavex_Name_;
		}

		/// <summary>
		/// Delegate cache for the getDeliveryName callback, filled lazily like the others.
		/// </summary>
		static Delegate cb_getDeliveryName;
#pragma warning disable 0169
		static Delegate GetGetDeliveryNameHandler ()
		{
			if (cb_getDeliveryName == null)
				cb_getDeliveryName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeliveryName);
			return cb_getDeliveryName;
		}

		/// <summary>
		/// Serves a managed override of getDeliveryName to Java, reading the virtual DeliveryName
		/// property.
		/// </summary>
		static IntPtr n_GetDeliveryName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives Java a fresh local reference to the Java peer of the managed DeliveryName
			// value.
			return JNIEnv.ToLocalJniHandle (__this.DeliveryName);
		}
#pragma warning restore 0169
	}
}
