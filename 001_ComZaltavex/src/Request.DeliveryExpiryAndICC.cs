/*
 * Exposes the Java class com.zaltavex.Request to managed code through JNI, covering its delivery
 * name and phone numbers, expiry date and format, extended properties and ICC values. Each
 * property getter or setter caches a JNI method ID, then calls the Java accessor either virtually
 * or, for a managed subclass, non-virtually on ThresholdClass. In the other direction, each
 * Register attribute names a static Get...Handler method that builds and caches a delegate to an
 * n_ callback, which Java invokes when an accessor is overridden in managed code. The callback
 * finds the managed wrapper for the Java object and forwards to the virtual property. Strings and
 * lists are converted on every crossing, and local references made for arguments are deleted in
 * finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Com.Zaltavex;
namespace Com.Zaltavex
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']"
	[global::Android.Runtime.Register ("com/zaltavex/Request", DoNotGenerateAcw=true)]
	public partial class Request : global::Java.Lang.Object {
#pragma warning disable 0169
		/// <summary>
		/// Java calls this when setDeliveryName runs on an object whose managed type overrides
		/// DeliveryName; the JNI environment, the Java this and the argument all arrive as raw
		/// handles.
		/// </summary>
		static void n_SetDeliveryName_Lcom_zaltavex_Name_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer because the Java caller still owns the incoming references, so looking
			// up or creating the managed peer must not delete them.
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Zaltavex.Name p0 = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Name> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property reaches the managed override, which is the
			// point of routing the Java call here.
			__this.DeliveryName = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds no managed copy of the Name: every get and set crosses into Java through
		/// getDeliveryName and setDeliveryName.
		/// </summary>
		public virtual unsafe global::Com.Zaltavex.Name DeliveryName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getDeliveryName' and count(parameter)=0]"
			[Register ("getDeliveryName", "()Lcom/zaltavex/Name;", "GetGetDeliveryNameHandler")]
			get {
				// The method ID is looked up on class_ref once and cached in the field; a zero
				// handle means no lookup has happened yet, and later calls reuse the cached ID.
				if (id_getDeliveryName == IntPtr.Zero)
					id_getDeliveryName = JNIEnv.GetMethodID (class_ref, "getDeliveryName", "()Lcom/zaltavex/Name;");
				// When the runtime type is exactly the bound type, a normal virtual call is made.
				// For a managed subclass a virtual call could come back into the managed override
				// through the n_ callback and recurse, so the Java implementation on
				// ThresholdClass is called non-virtually, with its method ID looked up on every
				// call instead of cached.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Name> (JNIEnv.CallObjectMethod (Handle, id_getDeliveryName), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Name> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeliveryName", "()Lcom/zaltavex/Name;")), JniHandleOwnership.TransferLocalRef);
			}
			// The signature (Lcom/zaltavex/Name;)V reads as one Name argument and a void return;
			// it must match the Java method exactly or the method ID lookup fails.
			[Register ("setDeliveryName", "(Lcom/zaltavex/Name;)V", "GetSetDeliveryName_Lcom_zaltavex_Name_Handler")]
			set {
				if (id_setDeliveryName_Lcom_zaltavex_Name_ == IntPtr.Zero)
					id_setDeliveryName_Lcom_zaltavex_Name_ = JNIEnv.GetMethodID (class_ref, "setDeliveryName", "(Lcom/zaltavex/Name;)V");
				// One argument slot on the stack. The JValue is built straight from the Name
				// wrapper, so no new local reference is made here and none has to be deleted
				// afterwards.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod (Handle, id_setDeliveryName_Lcom_zaltavex_Name_, __args);
					// Keeps the managed Name wrapper reachable until the Java call has returned,
					// so a collection during the call cannot release the peer reference the
					// argument points at.
					GC.KeepAlive (value);
				} else {
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDeliveryName", "(Lcom/zaltavex/Name;)V"), __args);
					GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate Java uses for getDeliveryPhoneNumbers on managed overrides. It is
		/// found by the name given in the property's Register attribute, created on first request
		/// and the same instance is returned after that.
		/// </summary>
		static Delegate GetGetDeliveryPhoneNumbersHandler ()
		{
			if (cb_getDeliveryPhoneNumbers == null)
				cb_getDeliveryPhoneNumbers = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeliveryPhoneNumbers);
			return cb_getDeliveryPhoneNumbers;
		}

		/// <summary>
		/// Asks the managed property for its list and turns it into a local java.util.List
		/// reference, which becomes the return value seen by the Java caller.
		/// </summary>
		static IntPtr n_GetDeliveryPhoneNumbers (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList <global::Com.Zaltavex.PhoneNumber>.ToLocalJniHandle (__this.DeliveryPhoneNumbers);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Same cached-delegate pattern as the getter handler, but with an Action shape because
		/// setDeliveryPhoneNumbers returns void.
		/// </summary>
		static Delegate GetSetDeliveryPhoneNumbers_Ljava_util_List_Handler ()
		{
			if (cb_setDeliveryPhoneNumbers_Ljava_util_List_ == null)
				cb_setDeliveryPhoneNumbers_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDeliveryPhoneNumbers_Ljava_util_List_);
			return cb_setDeliveryPhoneNumbers_Ljava_util_List_;
		}

		static void n_SetDeliveryPhoneNumbers_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming java.util.List handle as a managed IList of PhoneNumber without
			// taking ownership of the caller's reference.
			global::System.Collections.Generic.IList<global::Com.Zaltavex.PhoneNumber> p0 = JavaList<global::Com.Zaltavex.PhoneNumber>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DeliveryPhoneNumbers = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read wraps whatever list getDeliveryPhoneNumbers returns at that moment; the
		/// signature ()Ljava/util/List; means no arguments and a List result.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Zaltavex.PhoneNumber> DeliveryPhoneNumbers {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getDeliveryPhoneNumbers' and count(parameter)=0]"
			[Register ("getDeliveryPhoneNumbers", "()Ljava/util/List;", "GetGetDeliveryPhoneNumbersHandler")]
			get {
				if (id_getDeliveryPhoneNumbers == IntPtr.Zero)
					id_getDeliveryPhoneNumbers = JNIEnv.GetMethodID (class_ref, "getDeliveryPhoneNumbers", "()Ljava/util/List;");
				// TransferLocalRef hands the local reference returned by the call to
				// FromJniHandle, which takes over releasing it, so nothing here deletes it.
				if (GetType () == ThresholdType)
					return JavaList<global::Com.Zaltavex.PhoneNumber>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getDeliveryPhoneNumbers), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<global::Com.Zaltavex.PhoneNumber>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeliveryPhoneNumbers", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDeliveryPhoneNumbers", "(Ljava/util/List;)V", "GetSetDeliveryPhoneNumbers_Ljava_util_List_Handler")]
			set {
				if (id_setDeliveryPhoneNumbers_Ljava_util_List_ == IntPtr.Zero)
					id_setDeliveryPhoneNumbers_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setDeliveryPhoneNumbers", "(Ljava/util/List;)V");
				// Makes a local Java list reference from the managed value before the call; it has
				// to be released afterwards, hence the try/finally.
				IntPtr native_value = JavaList<global::Com.Zaltavex.PhoneNumber>.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDeliveryPhoneNumbers_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDeliveryPhoneNumbers", "(Ljava/util/List;)V"), __args);
				} finally {
					// Deleted in finally so the local reference is freed even if the Java setter
					// throws; otherwise repeated sets from one native frame would keep piling up
					// local references until that frame returns.
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed list alive until the call and the cleanup are both done.
					GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for getExpiryDate overrides; the Func returns an IntPtr that carries the Java
		/// string handed back to Java.
		/// </summary>
		static Delegate GetGetExpiryDateHandler ()
		{
			if (cb_getExpiryDate == null)
				cb_getExpiryDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExpiryDate);
			return cb_getExpiryDate;
		}

		static IntPtr n_GetExpiryDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is converted into a new local java.lang.String reference and
			// returned to the Java caller.
			return JNIEnv.NewString (__this.ExpiryDate);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetExpiryDate_Ljava_lang_String_Handler ()
		{
			if (cb_setExpiryDate_Ljava_lang_String_ == null)
				cb_setExpiryDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExpiryDate_Ljava_lang_String_);
			return cb_setExpiryDate_Ljava_lang_String_;
		}

		static void n_SetExpiryDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the Java string argument into a managed string while leaving the caller's
			// reference untouched.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ExpiryDate = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Date text passed as a plain string; this code does no parsing or checking of its
		/// content, it only moves it between Java and managed code.
		/// </summary>
		public virtual unsafe string ExpiryDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getExpiryDate' and count(parameter)=0]"
			[Register ("getExpiryDate", "()Ljava/lang/String;", "GetGetExpiryDateHandler")]
			get {
				if (id_getExpiryDate == IntPtr.Zero)
					id_getExpiryDate = JNIEnv.GetMethodID (class_ref, "getExpiryDate", "()Ljava/lang/String;");
				// GetString with TransferLocalRef converts the returned Java string and releases
				// its local reference in one step.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getExpiryDate), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExpiryDate", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setExpiryDate", "(Ljava/lang/String;)V", "GetSetExpiryDate_Ljava_lang_String_Handler")]
			set {
				if (id_setExpiryDate_Ljava_lang_String_ == IntPtr.Zero)
					id_setExpiryDate_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setExpiryDate", "(Ljava/lang/String;)V");
				// NewString creates a local Java string for the argument; the finally block below
				// deletes it whether the setter returns or throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setExpiryDate_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setExpiryDate", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for getExpiryDateFormat overrides, cached in cb_getExpiryDateFormat after the
		/// first request.
		/// </summary>
		static Delegate GetGetExpiryDateFormatHandler ()
		{
			if (cb_getExpiryDateFormat == null)
				cb_getExpiryDateFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExpiryDateFormat);
			return cb_getExpiryDateFormat;
		}

		static IntPtr n_GetExpiryDateFormat (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ExpiryDateFormat);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetExpiryDateFormat_Ljava_lang_String_Handler ()
		{
			if (cb_setExpiryDateFormat_Ljava_lang_String_ == null)
				cb_setExpiryDateFormat_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExpiryDateFormat_Ljava_lang_String_);
			return cb_setExpiryDateFormat_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards a Java call to setExpiryDateFormat into the managed override of
		/// ExpiryDateFormat.
		/// </summary>
		static void n_SetExpiryDateFormat_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ExpiryDateFormat = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same string round trip as ExpiryDate, against getExpiryDateFormat and
		/// setExpiryDateFormat; the two values are read and written independently and nothing here
		/// checks one against the other.
		/// </summary>
		public virtual unsafe string ExpiryDateFormat {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getExpiryDateFormat' and count(parameter)=0]"
			[Register ("getExpiryDateFormat", "()Ljava/lang/String;", "GetGetExpiryDateFormatHandler")]
			get {
				if (id_getExpiryDateFormat == IntPtr.Zero)
					id_getExpiryDateFormat = JNIEnv.GetMethodID (class_ref, "getExpiryDateFormat", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getExpiryDateFormat), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExpiryDateFormat", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setExpiryDateFormat", "(Ljava/lang/String;)V", "GetSetExpiryDateFormat_Ljava_lang_String_Handler")]
			set {
				if (id_setExpiryDateFormat_Ljava_lang_String_ == IntPtr.Zero)
					id_setExpiryDateFormat_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setExpiryDateFormat", "(Ljava/lang/String;)V");
				// Local string reference for the argument, released in the finally block so a
				// throwing Java setter does not leave it behind.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setExpiryDateFormat_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setExpiryDateFormat", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for getExtendedProperties overrides, created once and reused.
		/// </summary>
		static Delegate GetGetExtendedPropertiesHandler ()
		{
			if (cb_getExtendedProperties == null)
				cb_getExtendedProperties = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExtendedProperties);
			return cb_getExtendedProperties;
		}

		static IntPtr n_GetExtendedProperties (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed ExtendedProperty list into a local Java list reference for the
			// Java caller.
			return JavaList <global::Com.Zaltavex.ExtendedProperty>.ToLocalJniHandle (__this.ExtendedProperties);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetExtendedProperties_Ljava_util_List_Handler ()
		{
			if (cb_setExtendedProperties_Ljava_util_List_ == null)
				cb_setExtendedProperties_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExtendedProperties_Ljava_util_List_);
			return cb_setExtendedProperties_Ljava_util_List_;
		}

		static void n_SetExtendedProperties_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java list as IList of ExtendedProperty without taking ownership
			// of the handle.
			global::System.Collections.Generic.IList<global::Com.Zaltavex.ExtendedProperty> p0 = JavaList<global::Com.Zaltavex.ExtendedProperty>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ExtendedProperties = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// List of ExtendedProperty objects, moved the same way as DeliveryPhoneNumbers; changing
		/// the element type means changing the JavaList type argument in the callbacks, the getter
		/// and the setter together.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Zaltavex.ExtendedProperty> ExtendedProperties {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getExtendedProperties' and count(parameter)=0]"
			[Register ("getExtendedProperties", "()Ljava/util/List;", "GetGetExtendedPropertiesHandler")]
			get {
				if (id_getExtendedProperties == IntPtr.Zero)
					id_getExtendedProperties = JNIEnv.GetMethodID (class_ref, "getExtendedProperties", "()Ljava/util/List;");
				if (GetType () == ThresholdType)
					return JavaList<global::Com.Zaltavex.ExtendedProperty>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getExtendedProperties), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<global::Com.Zaltavex.ExtendedProperty>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExtendedProperties", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setExtendedProperties", "(Ljava/util/List;)V", "GetSetExtendedProperties_Ljava_util_List_Handler")]
			set {
				if (id_setExtendedProperties_Ljava_util_List_ == IntPtr.Zero)
					id_setExtendedProperties_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setExtendedProperties", "(Ljava/util/List;)V");
				// Local list reference built from the managed value; it has to outlive the Java
				// call and is deleted in the finally block.
				IntPtr native_value = JavaList<global::Com.Zaltavex.ExtendedProperty>.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setExtendedProperties_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setExtendedProperties", "(Ljava/util/List;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed list reachable until the Java call and the reference
					// cleanup are finished.
					GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The Func returns bool directly, because a Java boolean maps to a managed bool with no
		/// reference to create or release.
		/// </summary>
		static Delegate GetGetICCFallbackHandler ()
		{
			if (cb_getICCFallback == null)
				cb_getICCFallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetICCFallback);
			return cb_getICCFallback;
		}

		static bool n_GetICCFallback (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ICCFallback;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetICCFallback_ZHandler ()
		{
			if (cb_setICCFallback_Z == null)
				cb_setICCFallback_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetICCFallback_Z);
			return cb_setICCFallback_Z;
		}

		/// <summary>
		/// Receives the Java boolean already converted to bool and assigns it through the virtual
		/// property.
		/// </summary>
		static void n_SetICCFallback_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ICCFallback = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean property: ()Z is a no-argument method returning boolean, and (Z)V takes one
		/// boolean and returns void.
		/// </summary>
		public virtual unsafe bool ICCFallback {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getICCFallback' and count(parameter)=0]"
			[Register ("getICCFallback", "()Z", "GetGetICCFallbackHandler")]
			get {
				if (id_getICCFallback == IntPtr.Zero)
					id_getICCFallback = JNIEnv.GetMethodID (class_ref, "getICCFallback", "()Z");
				// CallBooleanMethod yields the value itself, so there is no local reference to
				// transfer or delete.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_getICCFallback);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getICCFallback", "()Z"));
			}
			[Register ("setICCFallback", "(Z)V", "GetSetICCFallback_ZHandler")]
			set {
				if (id_setICCFallback_Z == IntPtr.Zero)
					id_setICCFallback_Z = JNIEnv.GetMethodID (class_ref, "setICCFallback", "(Z)V");
				// The bool is stored in the JValue by value, so unlike the string and list setters
				// this one needs no try/finally and no KeepAlive.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setICCFallback_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setICCFallback", "(Z)V"), __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for getICCManagementFunction overrides, cached after first creation.
		/// </summary>
		static Delegate GetGetICCManagementFunctionHandler ()
		{
			if (cb_getICCManagementFunction == null)
				cb_getICCManagementFunction = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetICCManagementFunction);
			return cb_getICCManagementFunction;
		}

		static IntPtr n_GetICCManagementFunction (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ICCManagementFunction);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetICCManagementFunction_Ljava_lang_String_Handler ()
		{
			if (cb_setICCManagementFunction_Ljava_lang_String_ == null)
				cb_setICCManagementFunction_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetICCManagementFunction_Ljava_lang_String_);
			return cb_setICCManagementFunction_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string argument and assigns it through the property, which reaches a
		/// managed override when one exists.
		/// </summary>
		static void n_SetICCManagementFunction_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ICCManagementFunction = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Obsolete gives callers a compiler warning, but the property still reads and writes
		/// getICCManagementFunction and setICCManagementFunction like the other string members.
		/// </summary>
		[Obsolete ("deprecated")]
		public virtual unsafe string ICCManagementFunction {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getICCManagementFunction' and count(parameter)=0]"
			[Register ("getICCManagementFunction", "()Ljava/lang/String;", "GetGetICCManagementFunctionHandler")]
			get {
				if (id_getICCManagementFunction == IntPtr.Zero)
					id_getICCManagementFunction = JNIEnv.GetMethodID (class_ref, "getICCManagementFunction", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getICCManagementFunction), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getICCManagementFunction", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setICCManagementFunction", "(Ljava/lang/String;)V", "GetSetICCManagementFunction_Ljava_lang_String_Handler")]
			set {
				if (id_setICCManagementFunction_Ljava_lang_String_ == IntPtr.Zero)
					id_setICCManagementFunction_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setICCManagementFunction", "(Ljava/lang/String;)V");
				// Local Java string for the argument, deleted in the finally block below after the
				// call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setICCManagementFunction_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setICCManagementFunction", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for getICCTags overrides, created on first request and reused.
		/// </summary>
		static Delegate GetGetICCTagsHandler ()
		{
			if (cb_getICCTags == null)
				cb_getICCTags = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetICCTags);
			return cb_getICCTags;
		}

		static IntPtr n_GetICCTags (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed ICCTag list from the property into a local Java list reference
			// returned to Java.
			return JavaList <global::Com.Zaltavex.ICCTag>.ToLocalJniHandle (__this.ICCTags);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetICCTags_Ljava_util_List_Handler ()
		{
			if (cb_setICCTags_Ljava_util_List_ == null)
				cb_setICCTags_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetICCTags_Ljava_util_List_);
			return cb_setICCTags_Ljava_util_List_;
		}

		static void n_SetICCTags_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java list as IList of ICCTag without taking ownership of the
			// caller's reference.
			global::System.Collections.Generic.IList<global::Com.Zaltavex.ICCTag> p0 = JavaList<global::Com.Zaltavex.ICCTag>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ICCTags = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// List of ICCTag objects; each read calls getICCTags again and wraps the result, so two
		/// reads give two separate wrapper objects.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Zaltavex.ICCTag> ICCTags {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='Request']/method[@name='getICCTags' and count(parameter)=0]"
			[Register ("getICCTags", "()Ljava/util/List;", "GetGetICCTagsHandler")]
			get {
				if (id_getICCTags == IntPtr.Zero)
					id_getICCTags = JNIEnv.GetMethodID (class_ref, "getICCTags", "()Ljava/util/List;");
				if (GetType () == ThresholdType)
					return JavaList<global::Com.Zaltavex.ICCTag>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getICCTags), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<global::Com.Zaltavex.ICCTag>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getICCTags", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setICCTags", "(Ljava/util/List;)V", "GetSetICCTags_Ljava_util_List_Handler")]
			set {
				if (id_setICCTags_Ljava_util_List_ == IntPtr.Zero)
					id_setICCTags_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setICCTags", "(Ljava/util/List;)V");
				// Local list reference built from the managed value; the finally block deletes it
				// and then keeps the value alive until that point.
				IntPtr native_value = JavaList<global::Com.Zaltavex.ICCTag>.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setICCTags_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setICCTags", "(Ljava/util/List;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
					GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for getICCType overrides; Java reaches the managed ICCType property through it
		/// when a managed subclass overrides that accessor.
		/// </summary>
		static Delegate GetGetICCTypeHandler ()
		{
			if (cb_getICCType == null)
				cb_getICCType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetICCType);
			return cb_getICCType;
		}

		static IntPtr n_GetICCType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed ICCType string into a new local Java string reference returned
			// to the caller.
			return JNIEnv.NewString (__this.ICCType);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Delegate for setICCType overrides, built once with the void-returning Action shape.
		/// </summary>
		static Delegate GetSetICCType_Ljava_lang_String_Handler ()
		{
			if (cb_setICCType_Ljava_lang_String_ == null)
				cb_setICCType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetICCType_Ljava_lang_String_);
			return cb_setICCType_Ljava_lang_String_;
		}

		static void n_SetICCType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zaltavex.Request __this = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the Java string argument without deleting the caller's reference, then the
			// next line hands it to the managed ICCType setter.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ICCType = p0;
		}
#pragma warning restore 0169
	}
}
