/*
 * Looks up the Java class com/zaltavex/Request once and caches its handle, reports that class and
 * the Request type to the Java.Lang.Object base, and creates or wraps the Java object behind each
 * instance. A new Request takes one of two paths: a managed subclass has its Java object made from
 * its own runtime type, while Request itself fetches and caches the JNI ID of the Java no-argument
 * constructor and calls it directly. The static id_* and cb_* fields are shared by every instance
 * and start at IntPtr.Zero or null; of the ID fields, only id_ctor is filled in this code.
 */
using System;
using Android.Runtime;

namespace Com.Zaltavex {

	// The class plumbing of Request that none of the generated pieces carries: the class handle, the
	// threshold overrides, the constructors, and the cached JNI method IDs (id_*) and handler delegates
	// (cb_*) that the pieces use but do not declare.
	public partial class Request {

		/// <summary>
		/// Filled in by FindClass on first use and reused after that.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every read goes through FindClass with the cached field passed by ref: on the first read
		/// the field is still zero and gets filled, and later reads reuse it. The threshold class
		/// and the direct constructor path both take the class from here.
		/// </summary>
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/zaltavex/Request", ref java_class_handle); }
		}

		/// <summary>
		/// Together with ThresholdType, tells the Java.Lang.Object base which Java class and which
		/// managed type this binding stands for. Both always name Request itself, never the runtime
		/// type, so an instance of a managed subclass still reports Request here.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (Request); }
		}

		/// <summary>
		/// Wraps a Java reference that already exists and creates no Java object. The transfer
		/// value says whether this instance takes over the reference (TransferLocalRef) or leaves
		/// it with the caller (DoNotTransfer). Being protected, it is open only to Request and its
		/// subclasses; other code makes a Request through the public constructor.
		/// </summary>
		protected Request (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// JNI method ID of the Java no-argument constructor. It is IntPtr.Zero until the first
		/// direct construction of a Request looks it up, and is then reused by every later one.
		/// </summary>
		static IntPtr id_ctor;
		/// <summary>
		/// Maps this constructor to the Java signature ()V, no arguments and a void return, which
		/// is how JNI describes constructors under the method name &lt;init&gt;.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe Request ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passed IntPtr.Zero, so a nonzero handle here means this instance is
			// already tied to a Java object; the body then returns without creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass gets its own Java peer made through its type; the bound type
			// calls the Java no-argument constructor directly.
			if (GetType () != typeof (Request)) {
				// StartCreateInstance yields a local reference to the new Java object, and
				// TransferLocalRef hands that reference over to this instance. The Java
				// constructor runs in the second step, after SetHandle, so the handle is already
				// recorded when it runs.
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", null), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", null);
				return;
			}

			// Lazy lookup of the constructor ID. Example: the first new Request() finds id_ctor at
			// zero and fetches it with GetMethodID; a second new Request() skips the lookup and
			// goes straight to creation.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// The same two-step creation as the subclass branch, but given the Request class and
			// the cached constructor ID directly, so exactly the Java no-argument constructor of
			// Request is run.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, null), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, null);
		}

		/// <summary>
		/// Handler delegates, all static and null until assigned, so one value serves every
		/// instance. Each name is cb_ plus the Java method name, and for a setter the JNI form of
		/// its parameter type: _Ljava_lang_String_ for a String, _Ljava_util_List_ for a List, _Z
		/// for a boolean, _I for an int, _Lcom_zaltavex_X_ for the Java class com/zaltavex/X.
		/// </summary>
		static Delegate cb_getAmountUnit;
		static Delegate cb_setAmountUnit_Lcom_zaltavex_AmountUnit_;

		static Delegate cb_getAuthCode;
		static Delegate cb_setAuthCode_Ljava_lang_String_;

		static Delegate cb_getAutoConfirm;
		static Delegate cb_setAutoConfirm_Z;

		static Delegate cb_getBatchReference;
		static Delegate cb_setBatchReference_Ljava_lang_String_;

		static Delegate cb_getCSC;
		static Delegate cb_setCSC_Ljava_lang_String_;

		static Delegate cb_getCardEaseReference;
		static Delegate cb_setCardEaseReference_Ljava_lang_String_;

		static Delegate cb_getCardEaseXMLVersion;

		static Delegate cb_getCardHash;
		static Delegate cb_setCardHash_Ljava_lang_String_;

		static Delegate cb_getCardHolderAddress;
		static Delegate cb_setCardHolderAddress_Lcom_zaltavex_Address_;

		static Delegate cb_getCardHolderEmailAddresses;

		/// <summary>
		/// An id_ field holds a JNI method ID under the same naming as the cb_ fields. Like id_ctor
		/// it starts at IntPtr.Zero and keeps whatever ID is stored in it, shared by all instances.
		/// </summary>
		static IntPtr id_getDeliveryName;
		static IntPtr id_setDeliveryName_Lcom_zaltavex_Name_;

		/// <summary>
		/// From here on, each property has four fields (getter and setter delegates plus getter and
		/// setter method IDs), apart from OfflineDateTime, which has only the two IDs, and
		/// ThreeDSecureXIDFormat at the end, which has only the two delegates.
		/// </summary>
		static Delegate cb_getDeliveryPhoneNumbers;
		static Delegate cb_setDeliveryPhoneNumbers_Ljava_util_List_;
		static IntPtr id_getDeliveryPhoneNumbers;
		static IntPtr id_setDeliveryPhoneNumbers_Ljava_util_List_;

		static Delegate cb_getExpiryDate;
		static Delegate cb_setExpiryDate_Ljava_lang_String_;
		static IntPtr id_getExpiryDate;
		static IntPtr id_setExpiryDate_Ljava_lang_String_;

		static Delegate cb_getExpiryDateFormat;
		static Delegate cb_setExpiryDateFormat_Ljava_lang_String_;
		static IntPtr id_getExpiryDateFormat;
		static IntPtr id_setExpiryDateFormat_Ljava_lang_String_;

		static Delegate cb_getExtendedProperties;
		static Delegate cb_setExtendedProperties_Ljava_util_List_;
		static IntPtr id_getExtendedProperties;
		static IntPtr id_setExtendedProperties_Ljava_util_List_;

		static Delegate cb_getICCFallback;
		static Delegate cb_setICCFallback_Z;
		static IntPtr id_getICCFallback;
		static IntPtr id_setICCFallback_Z;

		static Delegate cb_getICCManagementFunction;
		static Delegate cb_setICCManagementFunction_Ljava_lang_String_;
		static IntPtr id_getICCManagementFunction;
		static IntPtr id_setICCManagementFunction_Ljava_lang_String_;

		static Delegate cb_getICCTags;
		static Delegate cb_setICCTags_Ljava_util_List_;
		static IntPtr id_getICCTags;
		static IntPtr id_setICCTags_Ljava_util_List_;

		static Delegate cb_getICCType;
		static Delegate cb_setICCType_Ljava_lang_String_;
		static IntPtr id_getICCType;
		static IntPtr id_setICCType_Ljava_lang_String_;

		static Delegate cb_getInvoiceAddress;
		static Delegate cb_setInvoiceAddress_Lcom_zaltavex_Address_;
		static IntPtr id_getInvoiceAddress;
		static IntPtr id_setInvoiceAddress_Lcom_zaltavex_Address_;

		static Delegate cb_getInvoiceEmailAddresses;
		static Delegate cb_setInvoiceEmailAddresses_Ljava_util_List_;
		static IntPtr id_getInvoiceEmailAddresses;
		static IntPtr id_setInvoiceEmailAddresses_Ljava_util_List_;

		static Delegate cb_getInvoiceName;
		static Delegate cb_setInvoiceName_Lcom_zaltavex_Name_;
		static IntPtr id_getInvoiceName;
		static IntPtr id_setInvoiceName_Lcom_zaltavex_Name_;

		static Delegate cb_getInvoicePhoneNumbers;
		static Delegate cb_setInvoicePhoneNumbers_Ljava_util_List_;
		static IntPtr id_getInvoicePhoneNumbers;
		static IntPtr id_setInvoicePhoneNumbers_Ljava_util_List_;

		static Delegate cb_getIssueNumber;
		static Delegate cb_setIssueNumber_Ljava_lang_String_;
		static IntPtr id_getIssueNumber;
		static IntPtr id_setIssueNumber_Ljava_lang_String_;

		static Delegate cb_getMachineReference;
		static Delegate cb_setMachineReference_Ljava_lang_String_;
		static IntPtr id_getMachineReference;
		static IntPtr id_setMachineReference_Ljava_lang_String_;

		static Delegate cb_getManualType;
		static Delegate cb_setManualType_Ljava_lang_String_;
		static IntPtr id_getManualType;
		static IntPtr id_setManualType_Ljava_lang_String_;

		static IntPtr id_getOfflineDateTime;
		static IntPtr id_setOfflineDateTime_Ljava_lang_String_;

		static Delegate cb_getOfflineDateTimeFormat;
		static Delegate cb_setOfflineDateTimeFormat_Ljava_lang_String_;
		static IntPtr id_getOfflineDateTimeFormat;
		static IntPtr id_setOfflineDateTimeFormat_Ljava_lang_String_;

		static Delegate cb_getOriginatingIPAddress;
		static Delegate cb_setOriginatingIPAddress_Ljava_lang_String_;
		static IntPtr id_getOriginatingIPAddress;
		static IntPtr id_setOriginatingIPAddress_Ljava_lang_String_;

		static Delegate cb_getPAN;
		static Delegate cb_setPAN_Ljava_lang_String_;
		static IntPtr id_getPAN;
		static IntPtr id_setPAN_Ljava_lang_String_;

		static Delegate cb_getProducts;
		static Delegate cb_setProducts_Ljava_util_List_;
		static IntPtr id_getProducts;
		static IntPtr id_setProducts_Ljava_util_List_;

		static Delegate cb_getRecurringActionDate;
		static Delegate cb_setRecurringActionDate_Ljava_lang_String_;
		static IntPtr id_getRecurringActionDate;
		static IntPtr id_setRecurringActionDate_Ljava_lang_String_;

		static Delegate cb_getRecurringActionDateFormat;
		static Delegate cb_setRecurringActionDateFormat_Ljava_lang_String_;
		static IntPtr id_getRecurringActionDateFormat;
		static IntPtr id_setRecurringActionDateFormat_Ljava_lang_String_;

		static Delegate cb_getRecurringFinalAmount;
		static Delegate cb_setRecurringFinalAmount_Ljava_lang_String_;
		static IntPtr id_getRecurringFinalAmount;
		static IntPtr id_setRecurringFinalAmount_Ljava_lang_String_;

		/// <summary>
		/// The setter parameter is a com/zaltavex/AmountUnit, the Java class that the AmountUnit
		/// wrapper in this namespace binds; the other com_zaltavex suffixes name their Java classes
		/// the same way.
		/// </summary>
		static Delegate cb_getRecurringFinalAmountUnit;
		static Delegate cb_setRecurringFinalAmountUnit_Lcom_zaltavex_AmountUnit_;
		static IntPtr id_getRecurringFinalAmountUnit;
		static IntPtr id_setRecurringFinalAmountUnit_Lcom_zaltavex_AmountUnit_;

		static Delegate cb_getRecurringFinalDate;
		static Delegate cb_setRecurringFinalDate_Ljava_lang_String_;
		static IntPtr id_getRecurringFinalDate;
		static IntPtr id_setRecurringFinalDate_Ljava_lang_String_;

		static Delegate cb_getRecurringFinalDateFormat;
		static Delegate cb_setRecurringFinalDateFormat_Ljava_lang_String_;
		static IntPtr id_getRecurringFinalDateFormat;
		static IntPtr id_setRecurringFinalDateFormat_Ljava_lang_String_;

		static Delegate cb_getRecurringInitialAmount;
		static Delegate cb_setRecurringInitialAmount_Ljava_lang_String_;
		static IntPtr id_getRecurringInitialAmount;
		static IntPtr id_setRecurringInitialAmount_Ljava_lang_String_;

		static Delegate cb_getRecurringInitialAmountUnit;
		static Delegate cb_setRecurringInitialAmountUnit_Lcom_zaltavex_AmountUnit_;
		static IntPtr id_getRecurringInitialAmountUnit;
		static IntPtr id_setRecurringInitialAmountUnit_Lcom_zaltavex_AmountUnit_;

		static Delegate cb_getRecurringInitialDate;
		static Delegate cb_setRecurringInitialDate_Ljava_lang_String_;
		static IntPtr id_getRecurringInitialDate;
		static IntPtr id_setRecurringInitialDate_Ljava_lang_String_;

		static Delegate cb_getRecurringInitialDateFormat;
		static Delegate cb_setRecurringInitialDateFormat_Ljava_lang_String_;
		static IntPtr id_getRecurringInitialDateFormat;
		static IntPtr id_setRecurringInitialDateFormat_Ljava_lang_String_;

		static Delegate cb_getRecurringRegularAmount;
		static Delegate cb_setRecurringRegularAmount_Ljava_lang_String_;
		static IntPtr id_getRecurringRegularAmount;
		static IntPtr id_setRecurringRegularAmount_Ljava_lang_String_;

		static Delegate cb_getRecurringRegularAmountUnit;
		static Delegate cb_setRecurringRegularAmountUnit_Lcom_zaltavex_AmountUnit_;
		static IntPtr id_getRecurringRegularAmountUnit;
		static IntPtr id_setRecurringRegularAmountUnit_Lcom_zaltavex_AmountUnit_;

		static Delegate cb_getRecurringRegularEndDate;
		static Delegate cb_setRecurringRegularEndDate_Ljava_lang_String_;
		static IntPtr id_getRecurringRegularEndDate;
		static IntPtr id_setRecurringRegularEndDate_Ljava_lang_String_;

		static Delegate cb_getRecurringRegularEndDateFormat;
		static Delegate cb_setRecurringRegularEndDateFormat_Ljava_lang_String_;
		static IntPtr id_getRecurringRegularEndDateFormat;
		static IntPtr id_setRecurringRegularEndDateFormat_Ljava_lang_String_;

		/// <summary>
		/// The setter takes a com/zaltavex/Frequency, bound by the Frequency wrapper, which has no
		/// public constructor; a caller passes an instance obtained by wrapping a Java reference.
		/// </summary>
		static Delegate cb_getRecurringRegularFrequency;
		static Delegate cb_setRecurringRegularFrequency_Lcom_zaltavex_Frequency_;
		static IntPtr id_getRecurringRegularFrequency;
		static IntPtr id_setRecurringRegularFrequency_Lcom_zaltavex_Frequency_;

		static Delegate cb_getRecurringRegularFrequencyRounding;
		static Delegate cb_setRecurringRegularFrequencyRounding_Lcom_zaltavex_FrequencyRounding_;
		static IntPtr id_getRecurringRegularFrequencyRounding;
		static IntPtr id_setRecurringRegularFrequencyRounding_Lcom_zaltavex_FrequencyRounding_;

		/// <summary>
		/// The _I suffix marks a Java int parameter, so this setter takes a plain int rather than
		/// an object.
		/// </summary>
		static Delegate cb_getRecurringRegularMaximumPayments;
		static Delegate cb_setRecurringRegularMaximumPayments_I;
		static IntPtr id_getRecurringRegularMaximumPayments;
		static IntPtr id_setRecurringRegularMaximumPayments_I;

		static Delegate cb_getRecurringRegularStartDate;
		static Delegate cb_setRecurringRegularStartDate_Ljava_lang_String_;
		static IntPtr id_getRecurringRegularStartDate;
		static IntPtr id_setRecurringRegularStartDate_Ljava_lang_String_;

		static Delegate cb_getRecurringRegularStartDateFormat;
		static Delegate cb_setRecurringRegularStartDateFormat_Ljava_lang_String_;
		static IntPtr id_getRecurringRegularStartDateFormat;
		static IntPtr id_setRecurringRegularStartDateFormat_Ljava_lang_String_;

		static Delegate cb_getRequestType;
		static Delegate cb_setRequestType_Lcom_zaltavex_RequestType_;
		static IntPtr id_getRequestType;
		static IntPtr id_setRequestType_Lcom_zaltavex_RequestType_;

		static Delegate cb_getSoftwareName;
		static Delegate cb_setSoftwareName_Ljava_lang_String_;
		static IntPtr id_getSoftwareName;
		static IntPtr id_setSoftwareName_Ljava_lang_String_;

		static Delegate cb_getSoftwareVersion;
		static Delegate cb_setSoftwareVersion_Ljava_lang_String_;
		static IntPtr id_getSoftwareVersion;
		static IntPtr id_setSoftwareVersion_Ljava_lang_String_;

		static Delegate cb_getStartDate;
		static Delegate cb_setStartDate_Ljava_lang_String_;
		static IntPtr id_getStartDate;
		static IntPtr id_setStartDate_Ljava_lang_String_;

		static Delegate cb_getStartDateFormat;
		static Delegate cb_setStartDateFormat_Ljava_lang_String_;
		static IntPtr id_getStartDateFormat;
		static IntPtr id_setStartDateFormat_Ljava_lang_String_;

		static Delegate cb_getSubType;
		static Delegate cb_setSubType_Ljava_lang_String_;
		static IntPtr id_getSubType;
		static IntPtr id_setSubType_Ljava_lang_String_;

		static Delegate cb_getTerminalID;
		static Delegate cb_setTerminalID_Ljava_lang_String_;
		static IntPtr id_getTerminalID;
		static IntPtr id_setTerminalID_Ljava_lang_String_;

		static Delegate cb_getThreeDSecureCardHolderEnrolled;
		static Delegate cb_setThreeDSecureCardHolderEnrolled_Lcom_zaltavex_ThreeDSecureCardHolderEnrolled_;
		static IntPtr id_getThreeDSecureCardHolderEnrolled;
		static IntPtr id_setThreeDSecureCardHolderEnrolled_Lcom_zaltavex_ThreeDSecureCardHolderEnrolled_;

		static Delegate cb_getThreeDSecureECI;
		static Delegate cb_setThreeDSecureECI_Ljava_lang_String_;
		static IntPtr id_getThreeDSecureECI;
		static IntPtr id_setThreeDSecureECI_Ljava_lang_String_;

		static Delegate cb_getThreeDSecureIAV;
		static Delegate cb_setThreeDSecureIAV_Ljava_lang_String_;
		static IntPtr id_getThreeDSecureIAV;
		static IntPtr id_setThreeDSecureIAV_Ljava_lang_String_;

		static Delegate cb_getThreeDSecureIAVAlgorithm;
		static Delegate cb_setThreeDSecureIAVAlgorithm_Ljava_lang_String_;
		static IntPtr id_getThreeDSecureIAVAlgorithm;
		static IntPtr id_setThreeDSecureIAVAlgorithm_Ljava_lang_String_;

		static Delegate cb_getThreeDSecureIAVFormat;
		static Delegate cb_setThreeDSecureIAVFormat_Lcom_zaltavex_IAVFormat_;
		static IntPtr id_getThreeDSecureIAVFormat;
		static IntPtr id_setThreeDSecureIAVFormat_Lcom_zaltavex_IAVFormat_;

		static Delegate cb_getThreeDSecureTransactionStatus;
		static Delegate cb_setThreeDSecureTransactionStatus_Lcom_zaltavex_ThreeDSecureTransactionStatus_;
		static IntPtr id_getThreeDSecureTransactionStatus;
		static IntPtr id_setThreeDSecureTransactionStatus_Lcom_zaltavex_ThreeDSecureTransactionStatus_;

		static Delegate cb_getThreeDSecureXID;
		static Delegate cb_setThreeDSecureXID_Ljava_lang_String_;
		static IntPtr id_getThreeDSecureXID;
		static IntPtr id_setThreeDSecureXID_Ljava_lang_String_;

		/// <summary>
		/// The last group: for ThreeDSecureXIDFormat only the getter and setter delegates are
		/// declared, and the setter's parameter is a com/zaltavex/XIDFormat.
		/// </summary>
		static Delegate cb_getThreeDSecureXIDFormat;
		static Delegate cb_setThreeDSecureXIDFormat_Lcom_zaltavex_XIDFormat_;
	}
}
