/*
 * Exposes several Java-backed values of Request to C#: the final, initial and regular recurring
 * amounts, dates, date formats and amount units, as strings and AmountUnit objects. Each get and
 * set is forwarded over JNI to the Java object behind Handle. Each accessor resolves a JNI method
 * ID once and caches it. It calls the Java method virtually when the instance is exactly the bound
 * type, and nonvirtually against ThresholdClass when it is a managed subclass. In the other
 * direction, the static connector named in each Register attribute caches a delegate to an n_
 * callback. Java uses that callback to reach a managed override, which looks up the C# wrapper and
 * runs its property.
 */
using Android.Runtime;
using System;

namespace Com.Zaltavex
{
	public partial class Request
	{
		/// <summary>
		/// Reads and writes the Java AmountUnit; the getter returns a managed wrapper around the
		/// Java reference and the setter passes the wrapper's JNI handle.
		/// </summary>
		public virtual unsafe AmountUnit RecurringFinalAmountUnit
		{
			// The attribute binds this getter to the Java name and signature; its third argument
			// names the static connector that lets Java reach an override of this getter in a
			// managed subclass.
			[Register ("getRecurringFinalAmountUnit", "()Lcom/zaltavex/AmountUnit;", "GetGetRecurringFinalAmountUnitHandler")]
			get
			{
				// The method ID is looked up against class_ref only on the first call and kept in
				// the field. If two threads race here, both store the same ID for the same class
				// and signature.
				if (id_getRecurringFinalAmountUnit == IntPtr.Zero)
					id_getRecurringFinalAmountUnit = JNIEnv.GetMethodID (class_ref, "getRecurringFinalAmountUnit", "()Lcom/zaltavex/AmountUnit;");

				// Exact type match means no managed override can exist, so a normal virtual call
				// is right. For a subclass MyRequest that overrides this property and calls base,
				// GetType() is MyRequest, so the code falls to the nonvirtual call below. That
				// call reaches the Java implementation instead of bouncing back into the override.
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<AmountUnit> (JNIEnv.CallObjectMethod (Handle, id_getRecurringFinalAmountUnit), JniHandleOwnership.TransferLocalRef);

				// The nonvirtual call needs a method ID from ThresholdClass, which is resolved
				// here on every call rather than taken from the cached field; TransferLocalRef
				// hands the returned local reference to the wrapper, which releases it.
				return Java.Lang.Object.GetObject<AmountUnit> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRecurringFinalAmountUnit", "()Lcom/zaltavex/AmountUnit;")), JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setRecurringFinalAmountUnit", "(Lcom/zaltavex/AmountUnit;)V", "GetSetRecurringFinalAmountUnit_Lcom_zaltavex_AmountUnit_Handler")]
			set
			{
				if (id_setRecurringFinalAmountUnit_Lcom_zaltavex_AmountUnit_ == IntPtr.Zero)
					id_setRecurringFinalAmountUnit_Lcom_zaltavex_AmountUnit_ = JNIEnv.GetMethodID (class_ref, "setRecurringFinalAmountUnit", "(Lcom/zaltavex/AmountUnit;)V");

				// One JValue slot for the single parameter; it lives on this stack frame only, so
				// the pointer must not be kept past the Java call.
				JValue* __args = stackalloc JValue [1];
				// The IJavaObject cast selects the JValue constructor that stores the object's JNI
				// handle.
				__args [0] = new JValue ((IJavaObject) value);

				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod (Handle, id_setRecurringFinalAmountUnit_Lcom_zaltavex_AmountUnit_, __args);
					// __args holds only a raw handle the garbage collector does not track.
					// KeepAlive keeps the wrapper reachable until Java has returned, so its handle
					// cannot be released by collection during the call.
					GC.KeepAlive (value);
				} else {
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRecurringFinalAmountUnit", "(Lcom/zaltavex/AmountUnit;)V"), __args);
					// The nonvirtual branch needs the same KeepAlive, since it passes the same
					// untracked handle.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Connector named in the RecurringFinalDate getter's Register attribute. The wrapped
		/// delegate is created on first request and cached in the static field, so the same
		/// delegate is returned each time and stays referenced while Java may call it.
		/// </summary>
		static Delegate GetGetRecurringFinalDateHandler ()
		{
			if (cb_getRecurringFinalDate == null)
				cb_getRecurringFinalDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRecurringFinalDate);
			return cb_getRecurringFinalDate;
		}

		/// <summary>
		/// Entry point Java uses when getRecurringFinalDate is overridden in C#. DoNotTransfer is
		/// used because native__this belongs to the calling JNI frame; the lookup returns the
		/// existing managed wrapper without taking ownership.
		/// </summary>
		static IntPtr n_GetRecurringFinalDate (IntPtr jnienv, IntPtr native__this)
		{
			Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the virtual property runs the managed override; NewString creates a new
			// local reference that becomes the Java return value.
			return JNIEnv.NewString (__this.RecurringFinalDate);
		}

		/// <summary>
		/// Connector for the setter, following the same create-once-and-cache pattern as the getter
		/// connector above.
		/// </summary>
		static Delegate GetSetRecurringFinalDate_Ljava_lang_String_Handler ()
		{
			if (cb_setRecurringFinalDate_Ljava_lang_String_ == null)
				cb_setRecurringFinalDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRecurringFinalDate_Ljava_lang_String_);
			return cb_setRecurringFinalDate_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java with the string argument as a raw reference owned by the caller's
		/// frame.
		/// </summary>
		static void n_SetRecurringFinalDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer because the JNI caller still owns native_p0; deleting it here would
			// free a reference this code does not own.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property runs the managed override's setter, which may
			// in turn call base and reach Java nonvirtually.
			__this.RecurringFinalDate = p0;
		}

		/// <summary>
		/// String-valued counterpart of the accessor pattern above; values cross JNI as
		/// java.lang.String local references.
		/// </summary>
		public virtual unsafe String RecurringFinalDate
		{
			[Register ("getRecurringFinalDate", "()Ljava/lang/String;", "GetGetRecurringFinalDateHandler")]
			get
			{
				if (id_getRecurringFinalDate == IntPtr.Zero)
					id_getRecurringFinalDate = JNIEnv.GetMethodID (class_ref, "getRecurringFinalDate", "()Ljava/lang/String;");

				// Same dispatch rule as the amount unit getter: virtual for the exact bound type,
				// nonvirtual otherwise.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getRecurringFinalDate), JniHandleOwnership.TransferLocalRef);

				// GetString with TransferLocalRef converts the returned Java string and releases
				// its local reference in one step.
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRecurringFinalDate", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setRecurringFinalDate", "(Ljava/lang/String;)V", "GetSetRecurringFinalDate_Ljava_lang_String_Handler")]
			set
			{
				if (id_setRecurringFinalDate_Ljava_lang_String_ == IntPtr.Zero)
					id_setRecurringFinalDate_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setRecurringFinalDate", "(Ljava/lang/String;)V");

				// The Java string is created before the try block, so the finally below always has
				// a reference to release once creation succeeded.
				IntPtr value_jnivalue = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value_jnivalue);

					// Dispatch choice matches the getter, so a subclass calling
					// base.RecurringFinalDate = x reaches the Java setter rather than its own
					// override.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setRecurringFinalDate_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRecurringFinalDate", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Released in finally even if the Java call throws; local references that are
					// never freed accumulate in the thread's local reference table when many sets
					// run in one native frame.
					JNIEnv.DeleteLocalRef (value_jnivalue);
				}
			}
		}

		/// <summary>
		/// Connector for the RecurringFinalDateFormat getter; cached like the others so repeated
		/// registration reuses the delegate.
		/// </summary>
		static Delegate GetGetRecurringFinalDateFormatHandler ()
		{
			if (cb_getRecurringFinalDateFormat == null)
				cb_getRecurringFinalDateFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRecurringFinalDateFormat);
			return cb_getRecurringFinalDateFormat;
		}

		/// <summary>
		/// Callback for a managed override of getRecurringFinalDateFormat; converts the C# string
		/// result into a new Java local reference.
		/// </summary>
		static IntPtr n_GetRecurringFinalDateFormat (IntPtr jnienv, IntPtr native__this)
		{
			Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.RecurringFinalDateFormat);
		}

		/// <summary>
		/// Setter connector, same caching as the getter's.
		/// </summary>
		static Delegate GetSetRecurringFinalDateFormat_Ljava_lang_String_Handler ()
		{
			if (cb_setRecurringFinalDateFormat_Ljava_lang_String_ == null)
				cb_setRecurringFinalDateFormat_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRecurringFinalDateFormat_Ljava_lang_String_);
			return cb_setRecurringFinalDateFormat_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the borrowed Java string argument without taking ownership, then runs the
		/// managed setter.
		/// </summary>
		static void n_SetRecurringFinalDateFormat_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RecurringFinalDateFormat = p0;
		}

		/// <summary>
		/// Date format string, forwarded to Java with the same ID caching and dispatch as
		/// RecurringFinalDate.
		/// </summary>
		public virtual unsafe String RecurringFinalDateFormat
		{
			[Register ("getRecurringFinalDateFormat", "()Ljava/lang/String;", "GetGetRecurringFinalDateFormatHandler")]
			get
			{
				if (id_getRecurringFinalDateFormat == IntPtr.Zero)
					id_getRecurringFinalDateFormat = JNIEnv.GetMethodID (class_ref, "getRecurringFinalDateFormat", "()Ljava/lang/String;");

				// Virtual call only when no managed subclass is involved.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getRecurringFinalDateFormat), JniHandleOwnership.TransferLocalRef);

				// Subclass path; a fresh method ID from ThresholdClass guarantees the Java
				// implementation runs.
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRecurringFinalDateFormat", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setRecurringFinalDateFormat", "(Ljava/lang/String;)V", "GetSetRecurringFinalDateFormat_Ljava_lang_String_Handler")]
			set
			{
				if (id_setRecurringFinalDateFormat_Ljava_lang_String_ == IntPtr.Zero)
					id_setRecurringFinalDateFormat_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setRecurringFinalDateFormat", "(Ljava/lang/String;)V");

				// Local reference for the argument, released in the finally below.
				IntPtr value_jnivalue = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value_jnivalue);

					// Same exact-type test decides virtual versus nonvirtual dispatch for the
					// setter.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setRecurringFinalDateFormat_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRecurringFinalDateFormat", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Frees the argument's local reference on both success and exception.
					JNIEnv.DeleteLocalRef (value_jnivalue);
				}
			}
		}

		/// <summary>
		/// Connector for the RecurringInitialAmount getter; the amount crosses JNI as a string, not
		/// a number.
		/// </summary>
		static Delegate GetGetRecurringInitialAmountHandler ()
		{
			if (cb_getRecurringInitialAmount == null)
				cb_getRecurringInitialAmount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRecurringInitialAmount);
			return cb_getRecurringInitialAmount;
		}

		/// <summary>
		/// Java-to-C# path for an overridden getter; the result string is returned to Java as a new
		/// local reference.
		/// </summary>
		static IntPtr n_GetRecurringInitialAmount (IntPtr jnienv, IntPtr native__this)
		{
			Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.RecurringInitialAmount);
		}

		/// <summary>
		/// Setter connector, created once and cached.
		/// </summary>
		static Delegate GetSetRecurringInitialAmount_Ljava_lang_String_Handler ()
		{
			if (cb_setRecurringInitialAmount_Ljava_lang_String_ == null)
				cb_setRecurringInitialAmount_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRecurringInitialAmount_Ljava_lang_String_);
			return cb_setRecurringInitialAmount_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the incoming Java string and assigns it through the virtual property.
		/// </summary>
		static void n_SetRecurringInitialAmount_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RecurringInitialAmount = p0;
		}

		/// <summary>
		/// Initial amount exchanged with Java as a string; no numeric parsing happens on either
		/// side of this accessor.
		/// </summary>
		public virtual unsafe String RecurringInitialAmount
		{
			[Register ("getRecurringInitialAmount", "()Ljava/lang/String;", "GetGetRecurringInitialAmountHandler")]
			get
			{
				if (id_getRecurringInitialAmount == IntPtr.Zero)
					id_getRecurringInitialAmount = JNIEnv.GetMethodID (class_ref, "getRecurringInitialAmount", "()Ljava/lang/String;");

				// Exact bound type: ordinary virtual call with the cached ID.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getRecurringInitialAmount), JniHandleOwnership.TransferLocalRef);

				// Nonvirtual call with an ID resolved against ThresholdClass on each call.
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRecurringInitialAmount", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setRecurringInitialAmount", "(Ljava/lang/String;)V", "GetSetRecurringInitialAmount_Ljava_lang_String_Handler")]
			set
			{
				if (id_setRecurringInitialAmount_Ljava_lang_String_ == IntPtr.Zero)
					id_setRecurringInitialAmount_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setRecurringInitialAmount", "(Ljava/lang/String;)V");

				// String argument converted to a Java local reference before dispatch.
				IntPtr value_jnivalue = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value_jnivalue);

					// Same dispatch rule as the getter.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setRecurringInitialAmount_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRecurringInitialAmount", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Always released, whether or not the Java setter throws.
					JNIEnv.DeleteLocalRef (value_jnivalue);
				}
			}
		}

		/// <summary>
		/// Connector for the RecurringInitialAmountUnit getter, same caching pattern.
		/// </summary>
		static Delegate GetGetRecurringInitialAmountUnitHandler ()
		{
			if (cb_getRecurringInitialAmountUnit == null)
				cb_getRecurringInitialAmountUnit = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRecurringInitialAmountUnit);
			return cb_getRecurringInitialAmountUnit;
		}

		/// <summary>
		/// Callback for an overridden amount unit getter; unlike the string callbacks, it returns
		/// an object handle.
		/// </summary>
		static IntPtr n_GetRecurringInitialAmountUnit (IntPtr jnienv, IntPtr native__this)
		{
			Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a new local reference to the Java object behind the
			// returned wrapper, which Java receives as the method result.
			return JNIEnv.ToLocalJniHandle (__this.RecurringInitialAmountUnit);
		}

		/// <summary>
		/// Setter connector for the amount unit, created on first use and cached.
		/// </summary>
		static Delegate GetSetRecurringInitialAmountUnit_Lcom_zaltavex_AmountUnit_Handler ()
		{
			if (cb_setRecurringInitialAmountUnit_Lcom_zaltavex_AmountUnit_ == null)
				cb_setRecurringInitialAmountUnit_Lcom_zaltavex_AmountUnit_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRecurringInitialAmountUnit_Lcom_zaltavex_AmountUnit_);
			return cb_setRecurringInitialAmountUnit_Lcom_zaltavex_AmountUnit_;
		}

		/// <summary>
		/// Java-to-C# setter path for an AmountUnit argument.
		/// </summary>
		static void n_SetRecurringInitialAmountUnit_Lcom_zaltavex_AmountUnit_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Finds or creates the managed wrapper for the Java argument; DoNotTransfer leaves the
			// reference with the calling frame.
			AmountUnit p0 = Java.Lang.Object.GetObject<AmountUnit> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual property so a managed override's setter receives the
			// wrapper.
			__this.RecurringInitialAmountUnit = p0;
		}

		/// <summary>
		/// Initial amount unit, handled like RecurringFinalAmountUnit: wrapper on read, raw handle
		/// on write.
		/// </summary>
		public virtual unsafe AmountUnit RecurringInitialAmountUnit
		{
			[Register ("getRecurringInitialAmountUnit", "()Lcom/zaltavex/AmountUnit;", "GetGetRecurringInitialAmountUnitHandler")]
			get
			{
				if (id_getRecurringInitialAmountUnit == IntPtr.Zero)
					id_getRecurringInitialAmountUnit = JNIEnv.GetMethodID (class_ref, "getRecurringInitialAmountUnit", "()Lcom/zaltavex/AmountUnit;");

				// Exact bound type takes the cached ID and a virtual call; the wrapper takes
				// ownership of the returned reference.
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<AmountUnit> (JNIEnv.CallObjectMethod (Handle, id_getRecurringInitialAmountUnit), JniHandleOwnership.TransferLocalRef);

				// Subclass path; GetObject wraps the result and owns its local reference.
				return Java.Lang.Object.GetObject<AmountUnit> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRecurringInitialAmountUnit", "()Lcom/zaltavex/AmountUnit;")), JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setRecurringInitialAmountUnit", "(Lcom/zaltavex/AmountUnit;)V", "GetSetRecurringInitialAmountUnit_Lcom_zaltavex_AmountUnit_Handler")]
			set
			{
				if (id_setRecurringInitialAmountUnit_Lcom_zaltavex_AmountUnit_ == IntPtr.Zero)
					id_setRecurringInitialAmountUnit_Lcom_zaltavex_AmountUnit_ = JNIEnv.GetMethodID (class_ref, "setRecurringInitialAmountUnit", "(Lcom/zaltavex/AmountUnit;)V");

				// Single argument slot on the stack, valid only during this setter.
				JValue* __args = stackalloc JValue [1];
				// Stores the wrapper's handle, not a new reference; nothing needs deleting
				// afterwards, unlike the string setters.
				__args [0] = new JValue ((IJavaObject) value);

				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod (Handle, id_setRecurringInitialAmountUnit_Lcom_zaltavex_AmountUnit_, __args);
					// Keeps the wrapper alive across the call, since the stack slot holds only its
					// untracked handle.
					GC.KeepAlive (value);
				} else {
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRecurringInitialAmountUnit", "(Lcom/zaltavex/AmountUnit;)V"), __args);
					// Same protection in the nonvirtual branch.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Connector for the RecurringInitialDate getter.
		/// </summary>
		static Delegate GetGetRecurringInitialDateHandler ()
		{
			if (cb_getRecurringInitialDate == null)
				cb_getRecurringInitialDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRecurringInitialDate);
			return cb_getRecurringInitialDate;
		}

		/// <summary>
		/// Runs the managed getter override and returns a new Java string local reference.
		/// </summary>
		static IntPtr n_GetRecurringInitialDate (IntPtr jnienv, IntPtr native__this)
		{
			Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.RecurringInitialDate);
		}

		/// <summary>
		/// Setter connector, same caching pattern.
		/// </summary>
		static Delegate GetSetRecurringInitialDate_Ljava_lang_String_Handler ()
		{
			if (cb_setRecurringInitialDate_Ljava_lang_String_ == null)
				cb_setRecurringInitialDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRecurringInitialDate_Ljava_lang_String_);
			return cb_setRecurringInitialDate_Ljava_lang_String_;
		}

		/// <summary>
		/// Borrows the Java string argument, converts it and runs the managed setter.
		/// </summary>
		static void n_SetRecurringInitialDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RecurringInitialDate = p0;
		}

		/// <summary>
		/// Initial date exchanged as a string; any date format rules live in the Java
		/// implementation or in the caller.
		/// </summary>
		public virtual unsafe String RecurringInitialDate
		{
			[Register ("getRecurringInitialDate", "()Ljava/lang/String;", "GetGetRecurringInitialDateHandler")]
			get
			{
				if (id_getRecurringInitialDate == IntPtr.Zero)
					id_getRecurringInitialDate = JNIEnv.GetMethodID (class_ref, "getRecurringInitialDate", "()Ljava/lang/String;");

				// Virtual dispatch when no managed subclass is present.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getRecurringInitialDate), JniHandleOwnership.TransferLocalRef);

				// Nonvirtual dispatch for subclasses, so base calls from an override do not
				// recurse.
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRecurringInitialDate", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setRecurringInitialDate", "(Ljava/lang/String;)V", "GetSetRecurringInitialDate_Ljava_lang_String_Handler")]
			set
			{
				if (id_setRecurringInitialDate_Ljava_lang_String_ == IntPtr.Zero)
					id_setRecurringInitialDate_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setRecurringInitialDate", "(Ljava/lang/String;)V");

				// Created before try; deleted in the finally.
				IntPtr value_jnivalue = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value_jnivalue);

					// Same exact-type dispatch test as the getter.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setRecurringInitialDate_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRecurringInitialDate", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Releases the argument's local reference on every exit path.
					JNIEnv.DeleteLocalRef (value_jnivalue);
				}
			}
		}

		/// <summary>
		/// Connector for the RecurringInitialDateFormat getter.
		/// </summary>
		static Delegate GetGetRecurringInitialDateFormatHandler ()
		{
			if (cb_getRecurringInitialDateFormat == null)
				cb_getRecurringInitialDateFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRecurringInitialDateFormat);
			return cb_getRecurringInitialDateFormat;
		}

		/// <summary>
		/// Managed override result converted into a Java string for the caller.
		/// </summary>
		static IntPtr n_GetRecurringInitialDateFormat (IntPtr jnienv, IntPtr native__this)
		{
			Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.RecurringInitialDateFormat);
		}

		/// <summary>
		/// Setter connector, cached like the rest.
		/// </summary>
		static Delegate GetSetRecurringInitialDateFormat_Ljava_lang_String_Handler ()
		{
			if (cb_setRecurringInitialDateFormat_Ljava_lang_String_ == null)
				cb_setRecurringInitialDateFormat_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRecurringInitialDateFormat_Ljava_lang_String_);
			return cb_setRecurringInitialDateFormat_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the borrowed argument and assigns through the virtual setter.
		/// </summary>
		static void n_SetRecurringInitialDateFormat_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RecurringInitialDateFormat = p0;
		}

		/// <summary>
		/// Initial date format string; same structure as RecurringFinalDateFormat.
		/// </summary>
		public virtual unsafe String RecurringInitialDateFormat
		{
			[Register ("getRecurringInitialDateFormat", "()Ljava/lang/String;", "GetGetRecurringInitialDateFormatHandler")]
			get
			{
				if (id_getRecurringInitialDateFormat == IntPtr.Zero)
					id_getRecurringInitialDateFormat = JNIEnv.GetMethodID (class_ref, "getRecurringInitialDateFormat", "()Ljava/lang/String;");

				// Virtual call with the cached ID for the exact bound type.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getRecurringInitialDateFormat), JniHandleOwnership.TransferLocalRef);

				// Subclass path against ThresholdClass.
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRecurringInitialDateFormat", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setRecurringInitialDateFormat", "(Ljava/lang/String;)V", "GetSetRecurringInitialDateFormat_Ljava_lang_String_Handler")]
			set
			{
				if (id_setRecurringInitialDateFormat_Ljava_lang_String_ == IntPtr.Zero)
					id_setRecurringInitialDateFormat_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setRecurringInitialDateFormat", "(Ljava/lang/String;)V");

				// Argument local reference, freed in finally.
				IntPtr value_jnivalue = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value_jnivalue);

					// Dispatch matches the getter's rule.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setRecurringInitialDateFormat_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRecurringInitialDateFormat", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Released even when the Java setter throws.
					JNIEnv.DeleteLocalRef (value_jnivalue);
				}
			}
		}

		/// <summary>
		/// Connector for the RecurringRegularAmount getter.
		/// </summary>
		static Delegate GetGetRecurringRegularAmountHandler ()
		{
			if (cb_getRecurringRegularAmount == null)
				cb_getRecurringRegularAmount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRecurringRegularAmount);
			return cb_getRecurringRegularAmount;
		}

		/// <summary>
		/// Returns the managed override's string to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetRecurringRegularAmount (IntPtr jnienv, IntPtr native__this)
		{
			Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.RecurringRegularAmount);
		}

		/// <summary>
		/// Setter connector, created once and cached.
		/// </summary>
		static Delegate GetSetRecurringRegularAmount_Ljava_lang_String_Handler ()
		{
			if (cb_setRecurringRegularAmount_Ljava_lang_String_ == null)
				cb_setRecurringRegularAmount_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRecurringRegularAmount_Ljava_lang_String_);
			return cb_setRecurringRegularAmount_Ljava_lang_String_;
		}

		/// <summary>
		/// Borrowed string argument converted and passed to the virtual setter.
		/// </summary>
		static void n_SetRecurringRegularAmount_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Request __this = Java.Lang.Object.GetObject<Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RecurringRegularAmount = p0;
		}

		/// <summary>
		/// Regular amount, exchanged as a string like the initial amount.
		/// </summary>
		public virtual unsafe String RecurringRegularAmount
		{
			[Register ("getRecurringRegularAmount", "()Ljava/lang/String;", "GetGetRecurringRegularAmountHandler")]
			get
			{
				if (id_getRecurringRegularAmount == IntPtr.Zero)
					id_getRecurringRegularAmount = JNIEnv.GetMethodID (class_ref, "getRecurringRegularAmount", "()Ljava/lang/String;");

				// Exact bound type: virtual call.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getRecurringRegularAmount), JniHandleOwnership.TransferLocalRef);

				// Subclass: nonvirtual call with an ID looked up against ThresholdClass.
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRecurringRegularAmount", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setRecurringRegularAmount", "(Ljava/lang/String;)V", "GetSetRecurringRegularAmount_Ljava_lang_String_Handler")]
			set
			{
				if (id_setRecurringRegularAmount_Ljava_lang_String_ == IntPtr.Zero)
					id_setRecurringRegularAmount_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setRecurringRegularAmount", "(Ljava/lang/String;)V");

				// Local reference for the argument, released in the finally.
				IntPtr value_jnivalue = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value_jnivalue);

					// Same virtual versus nonvirtual choice as the getter.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setRecurringRegularAmount_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRecurringRegularAmount", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Frees the argument reference on every path out of the setter.
					JNIEnv.DeleteLocalRef (value_jnivalue);
				}
			}
		}

		/// <summary>
		/// Connector for the RecurringRegularAmountUnit getter; it returns the same cached delegate
		/// on every request after the first.
		/// </summary>
		static Delegate GetGetRecurringRegularAmountUnitHandler ()
		{
			if (cb_getRecurringRegularAmountUnit == null)
				cb_getRecurringRegularAmountUnit = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRecurringRegularAmountUnit);
			return cb_getRecurringRegularAmountUnit;
		}
	}
}
