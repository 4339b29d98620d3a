/*
 * Exposes properties of a Java `Request` object to managed code through JNI, and lets Java call
 * back into managed overrides of them. Each property accessor looks up its Java method ID once,
 * caches it in a static field, then calls the Java getter or setter on `Handle`, converting
 * strings and wrapped objects at the boundary. For the reverse direction, each `Get...Handler`
 * method lazily builds and caches a delegate over a static `n_...` callback. The `Register`
 * attributes name those handler methods. When Java invokes the method, the callback finds the
 * managed peer and runs the matching managed accessor, which may be an override.
 */
using System;
using Android.Runtime;

namespace Com.Zaltavex {
    public partial class Request {

        /// <summary>
        /// String property carried across JNI. The getter converts the returned Java string to a
        /// managed string, and the setter builds a Java string from `value`. Each `Register`
        /// attribute binds its accessor to a Java method name, its JNI signature and the name of
        /// the static method that supplies the callback delegate.
        /// </summary>
        public virtual unsafe string RecurringRegularStartDateFormat {
            [Register ("getRecurringRegularStartDateFormat", "()Ljava/lang/String;", "GetGetRecurringRegularStartDateFormatHandler")]
            get {
                // The method ID is resolved against `class_ref` on first use and kept in a static
                // field, so later calls skip the reflective lookup. `IntPtr.Zero` means "not
                // looked up yet".
                if (id_getRecurringRegularStartDateFormat == IntPtr.Zero)
                    id_getRecurringRegularStartDateFormat = JNIEnv.GetMethodID (class_ref, "getRecurringRegularStartDateFormat", "()Ljava/lang/String;");
                // An exact `Request` instance uses a normal virtual call. A managed subclass
                // instead takes the nonvirtual path below. Say `Sub : Request` overrides this
                // property and calls `base`: a virtual call would dispatch to the Java override,
                // which calls back into `Sub` and recurses without end.
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getRecurringRegularStartDateFormat), JniHandleOwnership.TransferLocalRef);
                // The nonvirtual path resolves the ID against `ThresholdClass` on every call,
                // without caching. `TransferLocalRef` lets `GetString` delete the returned local
                // reference after copying the characters.
                return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRecurringRegularStartDateFormat", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
            // The setter passes one `String` argument. Its local reference is created here and
            // must be released before returning.
            [Register ("setRecurringRegularStartDateFormat", "(Ljava/lang/String;)V", "GetSetRecurringRegularStartDateFormat_Ljava_lang_String_Handler")]
            set {
                if (id_setRecurringRegularStartDateFormat_Ljava_lang_String_ == IntPtr.Zero)
                    id_setRecurringRegularStartDateFormat_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setRecurringRegularStartDateFormat", "(Ljava/lang/String;)V");
                // `NewString` yields a local reference owned by this method. That ownership is why
                // the call sits outside the `try` while the release sits in `finally`.
                IntPtr nativeValue = JNIEnv.NewString (value);
                try {
                    // A one-slot argument array on the stack avoids a heap allocation. It is valid
                    // only until this accessor returns, which is long enough for the synchronous
                    // JNI call.
                    JValue* args = stackalloc JValue [1];
                    args [0] = new JValue (nativeValue);
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setRecurringRegularStartDateFormat_Ljava_lang_String_, args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRecurringRegularStartDateFormat", "(Ljava/lang/String;)V"), args);
                } finally {
                    // Deleting in `finally` frees the local reference even if the Java call
                    // throws. Otherwise each assignment would hold a slot in the local reference
                    // table until the enclosing native frame ends.
                    JNIEnv.DeleteLocalRef (nativeValue);
                }
            }
        }

        /// <summary>
        /// Builds the delegate for the Java-to-managed `getRequestType` callback on first request
        /// and caches it in `cb_getRequestType`. The same instance is then returned on each later
        /// request, so it stays reachable while Java may call it.
        /// </summary>
        static Delegate GetGetRequestTypeHandler ()
        {
            if (cb_getRequestType == null)
                cb_getRequestType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRequestType);
            return cb_getRequestType;
        }

        /// <summary>
        /// Runs when Java calls `getRequestType` on an object whose managed peer is a `Request`.
        /// `DoNotTransfer` leaves the Java caller's reference to `this` untouched while the managed
        /// peer is looked up.
        /// </summary>
        static IntPtr n_GetRequestType (IntPtr jnienv, IntPtr native__this)
        {
            Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reading the managed property lets a managed override supply the value.
            // `ToLocalJniHandle` hands Java a local reference to the result's Java object as the
            // method's return value.
            return JNIEnv.ToLocalJniHandle (__this.RequestType);
        }

        /// <summary>
        /// Same lazy create-and-cache pattern as the getter handler, but for the one-argument
        /// setter signature `(IntPtr, IntPtr, IntPtr)`.
        /// </summary>
        static Delegate GetSetRequestType_Lcom_zaltavex_RequestType_Handler ()
        {
            if (cb_setRequestType_Lcom_zaltavex_RequestType_ == null)
                cb_setRequestType_Lcom_zaltavex_RequestType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRequestType_Lcom_zaltavex_RequestType_);
            return cb_setRequestType_Lcom_zaltavex_RequestType_;
        }

        /// <summary>
        /// `native_p0` is the Java `RequestType` argument. It belongs to the caller's frame, so it
        /// is wrapped with `DoNotTransfer` and not deleted here.
        /// </summary>
        static void n_SetRequestType_Lcom_zaltavex_RequestType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            RequestType p0 = Java.Lang.Object.GetObject<RequestType> (native_p0, JniHandleOwnership.DoNotTransfer);
            // Assigning through the managed property routes to any managed override. The base
            // implementation sends the value back to Java through the nonvirtual path.
            __this.RequestType = p0;
        }

        /// <summary>
        /// Object-valued property. Values cross JNI as wrapped Java objects rather than copied
        /// strings.
        /// </summary>
        public virtual unsafe RequestType RequestType {
            // The JNI signature must name com/zaltavex/RequestType exactly, or the method lookup
            // fails at first use.
            [Register ("getRequestType", "()Lcom/zaltavex/RequestType;", "GetGetRequestTypeHandler")]
            get {
                // Cached the same way as the string properties. The ID stays valid for the
                // lifetime of the loaded class.
                if (id_getRequestType == IntPtr.Zero)
                    id_getRequestType = JNIEnv.GetMethodID (class_ref, "getRequestType", "()Lcom/zaltavex/RequestType;");
                // `TransferLocalRef` hands the returned local reference to the wrapper, which
                // takes ownership of it instead of leaving it to the caller.
                if (GetType () == ThresholdType)
                    return Java.Lang.Object.GetObject<RequestType> (JNIEnv.CallObjectMethod (Handle, id_getRequestType), JniHandleOwnership.TransferLocalRef);
                // Used when the runtime type is a managed subclass, so the Java base
                // implementation runs even if a Java-side override exists.
                return Java.Lang.Object.GetObject<RequestType> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRequestType", "()Lcom/zaltavex/RequestType;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setRequestType", "(Lcom/zaltavex/RequestType;)V", "GetSetRequestType_Lcom_zaltavex_RequestType_Handler")]
            set {
                if (id_setRequestType_Lcom_zaltavex_RequestType_ == IntPtr.Zero)
                    id_setRequestType_Lcom_zaltavex_RequestType_ = JNIEnv.GetMethodID (class_ref, "setRequestType", "(Lcom/zaltavex/RequestType;)V");
                // The argument slot holds the Java handle of `value`. No new local reference is
                // created here, so there is nothing to delete afterwards.
                JValue* args = stackalloc JValue [1];
                // `JValue` is built from the wrapper's handle, so the wrapper must stay alive for
                // as long as that handle is in use.
                args [0] = new JValue (value);
                if (GetType () == ThresholdType) {
                    JNIEnv.CallVoidMethod (Handle, id_setRequestType_Lcom_zaltavex_RequestType_, args);
                    // `KeepAlive` keeps the managed wrapper reachable until the Java call has
                    // returned. Without it, the wrapper could be collected mid-call and its handle
                    // released while Java still reads the argument.
                    GC.KeepAlive (value);
                } else {
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRequestType", "(Lcom/zaltavex/RequestType;)V"), args);
                    // Same requirement on the nonvirtual path, since `args` holds the same handle.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Supplies the cached delegate for Java's `getSoftwareName` callback. It is created only
        /// once per process.
        /// </summary>
        static Delegate GetGetSoftwareNameHandler ()
        {
            if (cb_getSoftwareName == null)
                cb_getSoftwareName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSoftwareName);
            return cb_getSoftwareName;
        }

        /// <summary>
        /// Java-to-managed getter for the software name. It reads the managed property, so
        /// overrides in a subclass take effect when Java calls the method.
        /// </summary>
        static IntPtr n_GetSoftwareName (IntPtr jnienv, IntPtr native__this)
        {
            Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // `NewString` creates a fresh Java string whose local reference becomes the return
            // value owned by the Java caller, so it is not deleted here.
            return JNIEnv.NewString (__this.SoftwareName);
        }

        /// <summary>
        /// Lazily creates the setter callback delegate for `setSoftwareName` and returns the same
        /// instance on later calls.
        /// </summary>
        static Delegate GetSetSoftwareName_Ljava_lang_String_Handler ()
        {
            if (cb_setSoftwareName_Ljava_lang_String_ == null)
                cb_setSoftwareName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSoftwareName_Ljava_lang_String_);
            return cb_setSoftwareName_Ljava_lang_String_;
        }

        static void n_SetSoftwareName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // `GetString` with `DoNotTransfer` copies the characters into a managed string and
            // leaves the caller's reference to the Java string alone.
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SoftwareName = p0;
        }

        /// <summary>
        /// Software name as stored on the Java object. The accessors follow the same cached-ID and
        /// virtual-or-nonvirtual pattern as the date format property above.
        /// </summary>
        public virtual unsafe string SoftwareName {
            [Register ("getSoftwareName", "()Ljava/lang/String;", "GetGetSoftwareNameHandler")]
            get {
                // The first read pays for the lookup; every later read reuses the static ID.
                if (id_getSoftwareName == IntPtr.Zero)
                    id_getSoftwareName = JNIEnv.GetMethodID (class_ref, "getSoftwareName", "()Ljava/lang/String;");
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSoftwareName), JniHandleOwnership.TransferLocalRef);
                return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSoftwareName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setSoftwareName", "(Ljava/lang/String;)V", "GetSetSoftwareName_Ljava_lang_String_Handler")]
            set {
                // The setter ID is cached separately from the getter's because the name and
                // signature differ.
                if (id_setSoftwareName_Ljava_lang_String_ == IntPtr.Zero)
                    id_setSoftwareName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSoftwareName", "(Ljava/lang/String;)V");
                // This local reference must outlive the Java call and is released in `finally`.
                IntPtr nativeValue = JNIEnv.NewString (value);
                try {
                    JValue* args = stackalloc JValue [1];
                    args [0] = new JValue (nativeValue);
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setSoftwareName_Ljava_lang_String_, args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSoftwareName", "(Ljava/lang/String;)V"), args);
                } finally {
                    // The release happens whether or not `setSoftwareName` throws.
                    JNIEnv.DeleteLocalRef (nativeValue);
                }
            }
        }

        /// <summary>
        /// Delegate cache for the `getSoftwareVersion` callback. Repeated requests return the same
        /// object.
        /// </summary>
        static Delegate GetGetSoftwareVersionHandler ()
        {
            if (cb_getSoftwareVersion == null)
                cb_getSoftwareVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSoftwareVersion);
            return cb_getSoftwareVersion;
        }

        /// <summary>
        /// Called from Java. It produces a new Java string from the managed `SoftwareVersion`, so a
        /// managed override decides what Java sees.
        /// </summary>
        static IntPtr n_GetSoftwareVersion (IntPtr jnienv, IntPtr native__this)
        {
            Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.SoftwareVersion);
        }

        /// <summary>
        /// Cache for the setter callback delegate. It follows the same null-check-then-create order
        /// as every other handler method here.
        /// </summary>
        static Delegate GetSetSoftwareVersion_Ljava_lang_String_Handler ()
        {
            if (cb_setSoftwareVersion_Ljava_lang_String_ == null)
                cb_setSoftwareVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSoftwareVersion_Ljava_lang_String_);
            return cb_setSoftwareVersion_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the Java string argument and stores it through the managed setter. The caller
        /// keeps ownership of `native_p0`.
        /// </summary>
        static void n_SetSoftwareVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SoftwareVersion = p0;
        }

        /// <summary>
        /// Software version string. Reads and writes go straight to the Java object; no managed
        /// copy is kept.
        /// </summary>
        public virtual unsafe string SoftwareVersion {
            [Register ("getSoftwareVersion", "()Ljava/lang/String;", "GetGetSoftwareVersionHandler")]
            get {
                if (id_getSoftwareVersion == IntPtr.Zero)
                    id_getSoftwareVersion = JNIEnv.GetMethodID (class_ref, "getSoftwareVersion", "()Ljava/lang/String;");
                // Type check before dispatch: an exact `Request` uses virtual dispatch, and a
                // subclass uses the nonvirtual call to reach the Java base method.
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSoftwareVersion), JniHandleOwnership.TransferLocalRef);
                return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSoftwareVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setSoftwareVersion", "(Ljava/lang/String;)V", "GetSetSoftwareVersion_Ljava_lang_String_Handler")]
            set {
                if (id_setSoftwareVersion_Ljava_lang_String_ == IntPtr.Zero)
                    id_setSoftwareVersion_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSoftwareVersion", "(Ljava/lang/String;)V");
                // Fresh Java string for the argument. Its single local reference is deleted in the
                // `finally` below.
                IntPtr nativeValue = JNIEnv.NewString (value);
                try {
                    JValue* args = stackalloc JValue [1];
                    args [0] = new JValue (nativeValue);
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setSoftwareVersion_Ljava_lang_String_, args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSoftwareVersion", "(Ljava/lang/String;)V"), args);
                } finally {
                    // Without this deletion, repeated assignments inside a long native frame would
                    // keep accumulating local references.
                    JNIEnv.DeleteLocalRef (nativeValue);
                }
            }
        }

        /// <summary>
        /// Lazily builds the delegate Java uses to call `getStartDate` on managed peers.
        /// </summary>
        static Delegate GetGetStartDateHandler ()
        {
            if (cb_getStartDate == null)
                cb_getStartDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStartDate);
            return cb_getStartDate;
        }

        /// <summary>
        /// Looks up the peer for `native__this`, reads `StartDate` and returns it to Java as a new
        /// local string reference.
        /// </summary>
        static IntPtr n_GetStartDate (IntPtr jnienv, IntPtr native__this)
        {
            Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.StartDate);
        }

        /// <summary>
        /// Setter-side delegate cache for `setStartDate`.
        /// </summary>
        static Delegate GetSetStartDate_Ljava_lang_String_Handler ()
        {
            if (cb_setStartDate_Ljava_lang_String_ == null)
                cb_setStartDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStartDate_Ljava_lang_String_);
            return cb_setStartDate_Ljava_lang_String_;
        }

        /// <summary>
        /// Receives the Java string, copies it into a managed string and assigns it through the
        /// property, which may be overridden.
        /// </summary>
        static void n_SetStartDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.StartDate = p0;
        }

        /// <summary>
        /// Start date kept on the Java object as a string. No parsing or validation happens here,
        /// so the value passes through unchanged in both directions.
        /// </summary>
        public virtual unsafe string StartDate {
            [Register ("getStartDate", "()Ljava/lang/String;", "GetGetStartDateHandler")]
            get {
                if (id_getStartDate == IntPtr.Zero)
                    id_getStartDate = JNIEnv.GetMethodID (class_ref, "getStartDate", "()Ljava/lang/String;");
                // Virtual dispatch for plain instances. For example, a `Request` created directly
                // satisfies this check, while a derived managed type falls through to the
                // nonvirtual call.
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getStartDate), JniHandleOwnership.TransferLocalRef);
                return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStartDate", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setStartDate", "(Ljava/lang/String;)V", "GetSetStartDate_Ljava_lang_String_Handler")]
            set {
                if (id_setStartDate_Ljava_lang_String_ == IntPtr.Zero)
                    id_setStartDate_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setStartDate", "(Ljava/lang/String;)V");
                // The setter converts `value` to a Java string before the call and frees that
                // reference afterwards.
                IntPtr nativeValue = JNIEnv.NewString (value);
                try {
                    JValue* args = stackalloc JValue [1];
                    args [0] = new JValue (nativeValue);
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setStartDate_Ljava_lang_String_, args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStartDate", "(Ljava/lang/String;)V"), args);
                } finally {
                    JNIEnv.DeleteLocalRef (nativeValue);
                }
            }
        }

        /// <summary>
        /// Delegate for the `getStartDateFormat` callback, created once and reused.
        /// </summary>
        static Delegate GetGetStartDateFormatHandler ()
        {
            if (cb_getStartDateFormat == null)
                cb_getStartDateFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStartDateFormat);
            return cb_getStartDateFormat;
        }

        /// <summary>
        /// Java-invoked getter. The managed property's result becomes a new Java string returned to
        /// the caller.
        /// </summary>
        static IntPtr n_GetStartDateFormat (IntPtr jnienv, IntPtr native__this)
        {
            Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.StartDateFormat);
        }

        /// <summary>
        /// Caches the delegate for `setStartDateFormat` on first use.
        /// </summary>
        static Delegate GetSetStartDateFormat_Ljava_lang_String_Handler ()
        {
            if (cb_setStartDateFormat_Ljava_lang_String_ == null)
                cb_setStartDateFormat_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStartDateFormat_Ljava_lang_String_);
            return cb_setStartDateFormat_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the incoming Java string and forwards it to the managed setter.
        /// </summary>
        static void n_SetStartDateFormat_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.StartDateFormat = p0;
        }

        /// <summary>
        /// Format string for the start date. This code does not interpret it; it only moves it
        /// between managed code and Java.
        /// </summary>
        public virtual unsafe string StartDateFormat {
            [Register ("getStartDateFormat", "()Ljava/lang/String;", "GetGetStartDateFormatHandler")]
            get {
                if (id_getStartDateFormat == IntPtr.Zero)
                    id_getStartDateFormat = JNIEnv.GetMethodID (class_ref, "getStartDateFormat", "()Ljava/lang/String;");
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getStartDateFormat), JniHandleOwnership.TransferLocalRef);
                return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStartDateFormat", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setStartDateFormat", "(Ljava/lang/String;)V", "GetSetStartDateFormat_Ljava_lang_String_Handler")]
            set {
                if (id_setStartDateFormat_Ljava_lang_String_ == IntPtr.Zero)
                    id_setStartDateFormat_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setStartDateFormat", "(Ljava/lang/String;)V");
                // One local reference per assignment, created here and always deleted in
                // `finally`.
                IntPtr nativeValue = JNIEnv.NewString (value);
                try {
                    JValue* args = stackalloc JValue [1];
                    args [0] = new JValue (nativeValue);
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setStartDateFormat_Ljava_lang_String_, args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStartDateFormat", "(Ljava/lang/String;)V"), args);
                } finally {
                    JNIEnv.DeleteLocalRef (nativeValue);
                }
            }
        }

        /// <summary>
        /// Delegate for Java's `getSubType` callback, built on the first request.
        /// </summary>
        static Delegate GetGetSubTypeHandler ()
        {
            if (cb_getSubType == null)
                cb_getSubType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSubType);
            return cb_getSubType;
        }

        /// <summary>
        /// Resolves the peer without taking ownership and returns `SubType` as a new Java string.
        /// </summary>
        static IntPtr n_GetSubType (IntPtr jnienv, IntPtr native__this)
        {
            Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.SubType);
        }

        /// <summary>
        /// Lazily created setter delegate for `setSubType`.
        /// </summary>
        static Delegate GetSetSubType_Ljava_lang_String_Handler ()
        {
            if (cb_setSubType_Ljava_lang_String_ == null)
                cb_setSubType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSubType_Ljava_lang_String_);
            return cb_setSubType_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts `native_p0` to a managed string and assigns it via the managed setter, leaving
        /// the Java reference with its caller.
        /// </summary>
        static void n_SetSubType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SubType = p0;
        }

        /// <summary>
        /// Sub-type string, read and written directly on the Java object.
        /// </summary>
        public virtual unsafe string SubType {
            [Register ("getSubType", "()Ljava/lang/String;", "GetGetSubTypeHandler")]
            get {
                if (id_getSubType == IntPtr.Zero)
                    id_getSubType = JNIEnv.GetMethodID (class_ref, "getSubType", "()Ljava/lang/String;");
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSubType), JniHandleOwnership.TransferLocalRef);
                return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSubType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setSubType", "(Ljava/lang/String;)V", "GetSetSubType_Ljava_lang_String_Handler")]
            set {
                if (id_setSubType_Ljava_lang_String_ == IntPtr.Zero)
                    id_setSubType_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSubType", "(Ljava/lang/String;)V");
                // The Java copy of `value` lives only for the duration of this setter.
                IntPtr nativeValue = JNIEnv.NewString (value);
                try {
                    JValue* args = stackalloc JValue [1];
                    args [0] = new JValue (nativeValue);
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setSubType_Ljava_lang_String_, args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSubType", "(Ljava/lang/String;)V"), args);
                } finally {
                    JNIEnv.DeleteLocalRef (nativeValue);
                }
            }
        }

        /// <summary>
        /// Creates and caches the delegate for `getTerminalID` callbacks from Java.
        /// </summary>
        static Delegate GetGetTerminalIDHandler ()
        {
            if (cb_getTerminalID == null)
                cb_getTerminalID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTerminalID);
            return cb_getTerminalID;
        }

        /// <summary>
        /// Returns the managed `TerminalID` to Java as a newly created Java string.
        /// </summary>
        static IntPtr n_GetTerminalID (IntPtr jnienv, IntPtr native__this)
        {
            Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.TerminalID);
        }

        /// <summary>
        /// Caches the setter delegate for `setTerminalID`.
        /// </summary>
        static Delegate GetSetTerminalID_Ljava_lang_String_Handler ()
        {
            if (cb_setTerminalID_Ljava_lang_String_ == null)
                cb_setTerminalID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTerminalID_Ljava_lang_String_);
            return cb_setTerminalID_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the Java string argument into managed memory and stores it through the managed
        /// property.
        /// </summary>
        static void n_SetTerminalID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.TerminalID = p0;
        }

        /// <summary>
        /// Terminal identifier string, passed between managed code and Java without any
        /// transformation.
        /// </summary>
        public virtual unsafe string TerminalID {
            [Register ("getTerminalID", "()Ljava/lang/String;", "GetGetTerminalIDHandler")]
            get {
                if (id_getTerminalID == IntPtr.Zero)
                    id_getTerminalID = JNIEnv.GetMethodID (class_ref, "getTerminalID", "()Ljava/lang/String;");
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getTerminalID), JniHandleOwnership.TransferLocalRef);
                return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTerminalID", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setTerminalID", "(Ljava/lang/String;)V", "GetSetTerminalID_Ljava_lang_String_Handler")]
            set {
                if (id_setTerminalID_Ljava_lang_String_ == IntPtr.Zero)
                    id_setTerminalID_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTerminalID", "(Ljava/lang/String;)V");
                // The local reference for the new Java string is owned here and freed in
                // `finally`.
                IntPtr nativeValue = JNIEnv.NewString (value);
                try {
                    JValue* args = stackalloc JValue [1];
                    args [0] = new JValue (nativeValue);
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setTerminalID_Ljava_lang_String_, args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTerminalID", "(Ljava/lang/String;)V"), args);
                } finally {
                    JNIEnv.DeleteLocalRef (nativeValue);
                }
            }
        }

        /// <summary>
        /// Delegate cache for the `getThreeDSecureCardHolderEnrolled` callback. It is created once,
        /// and the cached instance is returned on later requests.
        /// </summary>
        static Delegate GetGetThreeDSecureCardHolderEnrolledHandler ()
        {
            if (cb_getThreeDSecureCardHolderEnrolled == null)
                cb_getThreeDSecureCardHolderEnrolled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetThreeDSecureCardHolderEnrolled);
            return cb_getThreeDSecureCardHolderEnrolled;
        }

        /// <summary>
        /// Java-invoked getter for an object-valued property. The managed value is read, possibly
        /// from an override.
        /// </summary>
        static IntPtr n_GetThreeDSecureCardHolderEnrolled (IntPtr jnienv, IntPtr native__this)
        {
            Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // `ToLocalJniHandle` gives Java a local reference to the wrapped object's Java
            // instance as the return value.
            return JNIEnv.ToLocalJniHandle (__this.ThreeDSecureCardHolderEnrolled);
        }

        /// <summary>
        /// Lazily creates the delegate for the matching Java setter, whose parameter is a
        /// `ThreeDSecureCardHolderEnrolled` object.
        /// </summary>
        static Delegate GetSetThreeDSecureCardHolderEnrolled_Lcom_zaltavex_ThreeDSecureCardHolderEnrolled_Handler ()
        {
            if (cb_setThreeDSecureCardHolderEnrolled_Lcom_zaltavex_ThreeDSecureCardHolderEnrolled_ == null)
                cb_setThreeDSecureCardHolderEnrolled_Lcom_zaltavex_ThreeDSecureCardHolderEnrolled_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetThreeDSecureCardHolderEnrolled_Lcom_zaltavex_ThreeDSecureCardHolderEnrolled_);
            return cb_setThreeDSecureCardHolderEnrolled_Lcom_zaltavex_ThreeDSecureCardHolderEnrolled_;
        }

        /// <summary>
        /// Wraps the Java argument without taking ownership and assigns it through the managed
        /// property.
        /// </summary>
        static void n_SetThreeDSecureCardHolderEnrolled_Lcom_zaltavex_ThreeDSecureCardHolderEnrolled_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // `DoNotTransfer` leaves `native_p0` under the Java caller's control; the wrapper does
            // not delete it.
            ThreeDSecureCardHolderEnrolled p0 = Java.Lang.Object.GetObject<ThreeDSecureCardHolderEnrolled> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ThreeDSecureCardHolderEnrolled = p0;
        }
    }
}
