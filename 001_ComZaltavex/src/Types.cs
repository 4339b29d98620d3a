/*
 * Binds the com.zaltavex classes that Request's properties take or return, each as a
 * Java.Lang.Object subclass registered under its Java class name. Each class caches its own Java
 * class handle through FindClass and reports that class and its own type to the base, and each has
 * a protected constructor that wraps a Java reference that already exists. The value types also
 * cache the ID of the Java no-argument constructor and use the same two-step creation as Request,
 * taking the subclass path when the runtime type is a managed subclass. The types that lack a
 * public constructor can only be obtained by wrapping a Java reference.
 */
using System;
using Android.Runtime;

namespace Com.Zaltavex {
	// The com.zaltavex types that Request's properties name. Only what the Request binding needs is bound:
	// the class plumbing and the wrapper constructor; the value types (addresses, names, list items) also
	// get their no-argument Java constructor, so that a caller can make one to pass in.

	[Register ("com/zaltavex/Address", DoNotGenerateAcw=true)]
	public class Address : Java.Lang.Object
	{
		/// <summary>
		/// Per-class cache: each wrapper has its own static handle and its own constructor ID, so
		/// filling Address's leaves every other class's at zero until that class is used.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/zaltavex/Address", ref java_class_handle); }
		}

		/// <summary>
		/// Reports com/zaltavex/Address and typeof(Address) to the base, whatever the runtime type
		/// of the instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (Address); }
		}

		/// <summary>
		/// For an Address that already exists on the Java side: wraps the reference, taking it over
		/// or not as transfer says, and makes no new Java object.
		/// </summary>
		protected Address (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public unsafe Address ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns at once when a handle is already set, so one instance never gets two Java
			// objects.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass is created from its runtime type with signature ()V, so the Java
			// class behind the subclass is instantiated, not com/zaltavex/Address itself.
			if (GetType () != typeof (Address)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", null), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", null);
				return;
			}

			// First direct construction fetches the constructor ID; later ones reuse it.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// SetHandle comes between the two steps, so the handle is recorded before the Java
			// constructor runs in FinishCreateInstance.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, null), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, null);
		}
	}

	/// <summary>
	/// Has only the wrapping constructor: code cannot new an AmountUnit, and gets one only by
	/// wrapping a Java reference. A managed subclass would have to chain to that protected
	/// constructor.
	/// </summary>
	[Register ("com/zaltavex/AmountUnit", DoNotGenerateAcw=true)]
	public class AmountUnit : Java.Lang.Object
	{
		/// <summary>
		/// Stays zero until class_ref is first read; with no public constructor, that read comes
		/// only through the base's use of ThresholdClass.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/zaltavex/AmountUnit", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (AmountUnit); }
		}

		protected AmountUnit (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	/// <summary>
	/// Same shape as Address: the wrapping constructor plus a no-argument constructor, so a caller
	/// can make a new EmailAddress to pass to Java.
	/// </summary>
	[Register ("com/zaltavex/EmailAddress", DoNotGenerateAcw=true)]
	public class EmailAddress : Java.Lang.Object
	{
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/zaltavex/EmailAddress", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (EmailAddress); }
		}

		protected EmailAddress (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Separate from Address's id_ctor; GetMethodID is asked for &lt;init&gt; on
		/// com/zaltavex/EmailAddress, and an ID is looked up in the class it is used with.
		/// </summary>
		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public unsafe EmailAddress ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (EmailAddress)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", null), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", null);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, null), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, null);
		}
	}

	/// <summary>
	/// Same shape as Address, binding com/zaltavex/ExtendedProperty; Request's ExtendedProperties
	/// setter takes a java.util.List.
	/// </summary>
	[Register ("com/zaltavex/ExtendedProperty", DoNotGenerateAcw=true)]
	public class ExtendedProperty : Java.Lang.Object
	{
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/zaltavex/ExtendedProperty", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (ExtendedProperty); }
		}

		protected ExtendedProperty (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public unsafe ExtendedProperty ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (ExtendedProperty)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", null), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", null);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, null), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, null);
		}
	}

	/// <summary>
	/// Wrapper only, like AmountUnit: no public constructor and no cached constructor ID. Request's
	/// RecurringRegularFrequency setter takes a com/zaltavex/Frequency.
	/// </summary>
	[Register ("com/zaltavex/Frequency", DoNotGenerateAcw=true)]
	public class Frequency : Java.Lang.Object
	{
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/zaltavex/Frequency", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (Frequency); }
		}

		protected Frequency (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	/// <summary>
	/// Wrapper only; Request's RecurringRegularFrequencyRounding setter takes a
	/// com/zaltavex/FrequencyRounding.
	/// </summary>
	[Register ("com/zaltavex/FrequencyRounding", DoNotGenerateAcw=true)]
	public class FrequencyRounding : Java.Lang.Object
	{
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/zaltavex/FrequencyRounding", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (FrequencyRounding); }
		}

		protected FrequencyRounding (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	/// <summary>
	/// Wrapper only; Request's ThreeDSecureIAVFormat setter takes a com/zaltavex/IAVFormat.
	/// </summary>
	[Register ("com/zaltavex/IAVFormat", DoNotGenerateAcw=true)]
	public class IAVFormat : Java.Lang.Object
	{
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/zaltavex/IAVFormat", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IAVFormat); }
		}

		protected IAVFormat (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	/// <summary>
	/// Same shape as Address, binding com/zaltavex/ICCTag with its own class handle and constructor
	/// ID.
	/// </summary>
	[Register ("com/zaltavex/ICCTag", DoNotGenerateAcw=true)]
	public class ICCTag : Java.Lang.Object
	{
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/zaltavex/ICCTag", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (ICCTag); }
		}

		protected ICCTag (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public unsafe ICCTag ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (ICCTag)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", null), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", null);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, null), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, null);
		}
	}

	/// <summary>
	/// Same shape as Address; Request's InvoiceName and DeliveryName setters take a
	/// com/zaltavex/Name.
	/// </summary>
	[Register ("com/zaltavex/Name", DoNotGenerateAcw=true)]
	public class Name : Java.Lang.Object
	{
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/zaltavex/Name", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (Name); }
		}

		protected Name (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public unsafe Name ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (Name)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", null), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", null);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, null), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, null);
		}
	}

	/// <summary>
	/// Same shape as Address, binding com/zaltavex/PhoneNumber.
	/// </summary>
	[Register ("com/zaltavex/PhoneNumber", DoNotGenerateAcw=true)]
	public class PhoneNumber : Java.Lang.Object
	{
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/zaltavex/PhoneNumber", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (PhoneNumber); }
		}

		protected PhoneNumber (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public unsafe PhoneNumber ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (PhoneNumber)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", null), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", null);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, null), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, null);
		}
	}

	/// <summary>
	/// Same shape as Address, binding com/zaltavex/Product.
	/// </summary>
	[Register ("com/zaltavex/Product", DoNotGenerateAcw=true)]
	public class Product : Java.Lang.Object
	{
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/zaltavex/Product", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (Product); }
		}

		protected Product (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public unsafe Product ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// As in every class here, the subclass test compares the exact runtime type, so only a
			// direct Product takes the cached-ID path below.
			if (GetType () != typeof (Product)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", null), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", null);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, null), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, null);
		}
	}

	/// <summary>
	/// Wrapper only; Request's RequestType setter takes a com/zaltavex/RequestType.
	/// </summary>
	[Register ("com/zaltavex/RequestType", DoNotGenerateAcw=true)]
	public class RequestType : Java.Lang.Object
	{
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/zaltavex/RequestType", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (RequestType); }
		}

		protected RequestType (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	/// <summary>
	/// Wrapper only, the last binding here; Request's ThreeDSecureTransactionStatus setter takes a
	/// com/zaltavex/ThreeDSecureTransactionStatus.
	/// </summary>
	[Register ("com/zaltavex/ThreeDSecureTransactionStatus", DoNotGenerateAcw=true)]
	public class ThreeDSecureTransactionStatus : Java.Lang.Object
	{
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/zaltavex/ThreeDSecureTransactionStatus", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (ThreeDSecureTransactionStatus); }
		}

		protected ThreeDSecureTransactionStatus (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
