/*
 * Wraps a Java class so managed code can create instances, read and write an integer timeout and a
 * java.net.URL, and set the URL from a string, with every call going through JNI. Each member
 * caches its JNI method ID in a static field on first use and then invokes the Java method. It
 * makes a virtual call for instances of exactly this type and a nonvirtual call on the bound class
 * for managed subclasses. The n_ methods are the reverse path. Java reaches them through delegates
 * that the Get...Handler methods named in the Register attributes create lazily, and they forward
 * to the managed property or method on the peer.
 */
using System;
using Android.Runtime;

namespace Com.Zaltavex {
	[Register ("com/zaltavex/ServerURL", DoNotGenerateAcw=true)]
	public class ServerURL : Java.Lang.Object
	{
		/// <summary>
		/// Class reference that FindClass fills in on the first access of class_ref and that later
		/// accesses reuse.
		/// </summary>
		internal static IntPtr java_class_handle;

		static IntPtr id_ctor_Ljava_lang_String_I;
		static IntPtr id_ctor_Ljava_net_URL_I;

		static Delegate cb_getTimeout;
		static Delegate cb_setTimeout_I;
		static IntPtr id_getTimeout;
		static IntPtr id_setTimeout_I;

		static Delegate cb_getURL;
		static Delegate cb_setURL_Ljava_net_URL_;
		static IntPtr id_getURL;
		static IntPtr id_setURL_Ljava_net_URL_;

		static Delegate cb_setURL_Ljava_lang_String_;
		static IntPtr id_setURL_Ljava_lang_String_;

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/zaltavex/ServerURL", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (ServerURL); }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists; transfer says whether this wrapper
		/// takes ownership of that reference.
		/// </summary>
		protected ServerURL (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Ljava/lang/String;I)V", "")]
		public unsafe ServerURL (string p0, int p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// The managed string becomes a JNI local reference that args points at, so it must
			// stay valid through both creation calls below.
			IntPtr nativeAddress = JNIEnv.NewString (p0);
			try {
				JValue* args = stackalloc JValue [2];
				args [0] = new JValue (nativeAddress);
				args [1] = new JValue (p1);
				// For a managed subclass, the Java class registered for that subclass is
				// instantiated by signature instead of this bound class, so Java can reach the
				// subclass's overrides.
				if (GetType () != typeof (ServerURL)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;I)V", args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;I)V", args);
					return;
				}

				// The constructor ID is looked up once and kept in a static field shared by all
				// instances.
				if (id_ctor_Ljava_lang_String_I == IntPtr.Zero)
					id_ctor_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;I)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_I, args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_I, args);
			} finally {
				// Released in finally so the local reference is freed even when instance creation
				// throws.
				JNIEnv.DeleteLocalRef (nativeAddress);
			}
		}

		[Register (".ctor", "(Ljava/net/URL;I)V", "")]
		public unsafe ServerURL (Java.Net.URL p0, int p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JValue* args = stackalloc JValue [2];
			args [0] = new JValue ((IJavaObject) p0);
			args [1] = new JValue (p1);
			if (GetType () != typeof (ServerURL)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/net/URL;I)V", args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/net/URL;I)V", args);
				return;
			}

			if (id_ctor_Ljava_net_URL_I == IntPtr.Zero)
				id_ctor_Ljava_net_URL_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/net/URL;I)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_net_URL_I, args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_net_URL_I, args);
			// Only the raw handle of p0 sits in args, so the wrapper is kept reachable until the
			// JNI calls have returned.
			GC.KeepAlive (p0);
		}

		static Delegate GetGetTimeoutHandler ()
		{
			if (cb_getTimeout == null)
				cb_getTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTimeout);
			return cb_getTimeout;
		}

		/// <summary>
		/// Entry point from Java. native__this is borrowed, so DoNotTransfer leaves its release to
		/// the JVM, and the managed Timeout, possibly overridden, supplies the result.
		/// </summary>
		static int n_GetTimeout (IntPtr jnienv, IntPtr native__this)
		{
			ServerURL self = Java.Lang.Object.GetObject<ServerURL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.Timeout;
		}

		static Delegate GetSetTimeout_IHandler ()
		{
			if (cb_setTimeout_I == null)
				cb_setTimeout_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTimeout_I);
			return cb_setTimeout_I;
		}

		static void n_SetTimeout_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ServerURL self = Java.Lang.Object.GetObject<ServerURL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.Timeout = p0;
		}

		public virtual unsafe int Timeout {
			[Register ("getTimeout", "()I", "GetGetTimeoutHandler")]
			get {
				if (id_getTimeout == IntPtr.Zero)
					id_getTimeout = JNIEnv.GetMethodID (class_ref, "getTimeout", "()I");

				// An exact type gets a normal virtual call. A subclass gets a nonvirtual call on
				// the bound class, so the Java implementation runs instead of dispatching back
				// through n_GetTimeout into the managed override, which would recurse when that
				// override calls the base.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getTimeout);
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTimeout", "()I"));
			}
			[Register ("setTimeout", "(I)V", "GetSetTimeout_IHandler")]
			set {
				if (id_setTimeout_I == IntPtr.Zero)
					id_setTimeout_I = JNIEnv.GetMethodID (class_ref, "setTimeout", "(I)V");

				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setTimeout_I, args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTimeout", "(I)V"), args);
			}
		}

		static Delegate GetGetURLHandler ()
		{
			if (cb_getURL == null)
				cb_getURL = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetURL);
			return cb_getURL;
		}

		static IntPtr n_GetURL (IntPtr jnienv, IntPtr native__this)
		{
			ServerURL self = Java.Lang.Object.GetObject<ServerURL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A fresh local reference is handed back to Java as the return value.
			return JNIEnv.ToLocalJniHandle (self.URL);
		}

		static Delegate GetSetURL_Ljava_net_URL_Handler ()
		{
			if (cb_setURL_Ljava_net_URL_ == null)
				cb_setURL_Ljava_net_URL_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetURL_Ljava_net_URL_);
			return cb_setURL_Ljava_net_URL_;
		}

		static void n_SetURL_Ljava_net_URL_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ServerURL self = Java.Lang.Object.GetObject<ServerURL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming reference belongs to the caller, so the wrapper is made without taking
			// ownership.
			Java.Net.URL url = Java.Lang.Object.GetObject<Java.Net.URL> (native_p0, JniHandleOwnership.DoNotTransfer);
			self.URL = url;
		}

		public virtual unsafe Java.Net.URL URL {
			[Register ("getURL", "()Ljava/net/URL;", "GetGetURLHandler")]
			get {
				if (id_getURL == IntPtr.Zero)
					id_getURL = JNIEnv.GetMethodID (class_ref, "getURL", "()Ljava/net/URL;");

				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Java.Net.URL> (JNIEnv.CallObjectMethod (Handle, id_getURL), JniHandleOwnership.TransferLocalRef);
				return Java.Lang.Object.GetObject<Java.Net.URL> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getURL", "()Ljava/net/URL;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setURL", "(Ljava/net/URL;)V", "GetSetURL_Ljava_net_URL_Handler")]
			set {
				if (id_setURL_Ljava_net_URL_ == IntPtr.Zero)
					id_setURL_Ljava_net_URL_ = JNIEnv.GetMethodID (class_ref, "setURL", "(Ljava/net/URL;)V");

				JValue* args = stackalloc JValue [1];
				args [0] = new JValue ((IJavaObject) value);
				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod (Handle, id_setURL_Ljava_net_URL_, args);
					GC.KeepAlive (value);
				} else {
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setURL", "(Ljava/net/URL;)V"), args);
					GC.KeepAlive (value);
				}
			}
		}

		static Delegate GetSetURL_Ljava_lang_String_Handler ()
		{
			if (cb_setURL_Ljava_lang_String_ == null)
				cb_setURL_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetURL_Ljava_lang_String_);
			return cb_setURL_Ljava_lang_String_;
		}

		static void n_SetURL_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ServerURL self = Java.Lang.Object.GetObject<ServerURL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string and forwarded to the string
			// overload, SetURL.
			string address = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			self.SetURL (address);
		}

		[Register ("setURL", "(Ljava/lang/String;)V", "GetSetURL_Ljava_lang_String_Handler")]
		public virtual unsafe void SetURL (string p0)
		{
			if (id_setURL_Ljava_lang_String_ == IntPtr.Zero)
				id_setURL_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setURL", "(Ljava/lang/String;)V");

			// The local reference follows the same lifetime as in the string constructor: it is
			// created here and deleted in finally after the call.
			IntPtr nativeAddress = JNIEnv.NewString (p0);
			try {
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (nativeAddress);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setURL_Ljava_lang_String_, args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setURL", "(Ljava/lang/String;)V"), args);
			} finally {
				JNIEnv.DeleteLocalRef (nativeAddress);
			}
		}
	}
}
