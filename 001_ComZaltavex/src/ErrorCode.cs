/*
 * Exposes the Java enum com/zaltavex/ErrorCode to C# as a sealed wrapper class. Each constant is a
 * static property that reads the matching Java static field through JNI, and the instance property
 * Code calls the Java getCode method to get the integer for a constant. Every member reaches the
 * Java class through class_ref. Each member also caches its own JNI field or method ID in a static
 * IntPtr on first use, where IntPtr.Zero means not yet looked up. ValueOf, Values and Parse call
 * the Java static methods of those names and turn their results into ErrorCode wrappers. No
 * constant value is held in a managed field, so every read goes to the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

// Metadata.xml XPath class reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']"
namespace Com.Zaltavex
{
    // Metadata.xml XPath enum reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']"
    [global::Android.Runtime.Register("com/zaltavex/ErrorCode", DoNotGenerateAcw=true)]
    public sealed class ErrorCode : global::Java.Lang.Enum {

        /// <summary>
        /// One static slot per constant property below, each holding that constant's JNI field ID
        /// once it has been looked up. All start as IntPtr.Zero, which the getters read as not yet
        /// looked up. Each slot is used by exactly one property, so a getter must test and fill its
        /// own slot and no other.
        /// </summary>
        static IntPtr AmountInvalid_jfieldId;
        static IntPtr AmountMissing_jfieldId;
        static IntPtr AmountTooLarge_jfieldId;
        static IntPtr AmountTooSmall_jfieldId;
        static IntPtr CardBanned_jfieldId;
        static IntPtr CardDetailsNotFound_jfieldId;
        static IntPtr CardDetailsUnavailable_jfieldId;
        static IntPtr CardEaseReferenceInvalid_jfieldId;
        static IntPtr CardEaseReferenceMissing_jfieldId;
        static IntPtr CardHashInvalid_jfieldId;
        static IntPtr CardReferenceInvalid_jfieldId;
        static IntPtr CardSchemeNotSupported_jfieldId;
        static IntPtr CardUsageExceeded_jfieldId;
        static IntPtr Empty_jfieldId;
        static IntPtr ExpiredCard_jfieldId;
        static IntPtr ExpiryDateInvalid_jfieldId;
        static IntPtr ExpiryDateMissing_jfieldId;
        static IntPtr InvalidData_jfieldId;
        static IntPtr InvalidMessageType_jfieldId;
        static IntPtr InvalidXMLRequest_jfieldId;
        static IntPtr IssueNoInvalid_jfieldId;
        static IntPtr IssueNoMissing_jfieldId;
        static IntPtr MessageTypeInvalid_jfieldId;
        static IntPtr MessageTypeMissing_jfieldId;
        static IntPtr NotAllowed_jfieldId;
        static IntPtr PANFailsLuhnCheck_jfieldId;
        static IntPtr PANInvalid_jfieldId;
        static IntPtr PANMissing_jfieldId;
        static IntPtr PANTooLong_jfieldId;
        static IntPtr PANTooShort_jfieldId;
        static IntPtr PreValidCard_jfieldId;
        static IntPtr StartDateInvalid_jfieldId;
        static IntPtr StartDateMissing_jfieldId;
        static IntPtr TemporarilyUnavailable_jfieldId;
        static IntPtr TerminalIDDisabled_jfieldId;
        static IntPtr TerminalIDInvalid_jfieldId;
        static IntPtr TerminalIDMissing_jfieldId;
        static IntPtr TerminalIDUnknown_jfieldId;
        static IntPtr TerminalUsageExceeded_jfieldId;
        static IntPtr TransactionAlreadyRefunded_jfieldId;
        static IntPtr TransactionAlreadySettled_jfieldId;
        static IntPtr TransactionAlreadyVoided_jfieldId;
        static IntPtr TransactionKeyIncorrect_jfieldId;
        static IntPtr TransactionKeyInvalid_jfieldId;
        static IntPtr TransactionKeyMissing_jfieldId;
        static IntPtr TransactionNotFound_jfieldId;
        static IntPtr TransactionOriginallyDeclined_jfieldId;
        static IntPtr XMLDecryptionError_jfieldId;
        /// <summary>
        /// No code in this class resets a slot after it is filled, so an ID found once serves every
        /// later read. JNI field IDs stay valid for as long as the class is not unloaded.
        /// </summary>
        static IntPtr XMLElementMissing_jfieldId;
        
        /// <summary>
        /// The runtime uses ThresholdClass together with ThresholdType to decide which Java class
        /// to dispatch to for calls on this wrapper. Returning class_ref ties that to
        /// com/zaltavex/ErrorCode.
        /// </summary>
        protected override global::System.IntPtr ThresholdClass {
            // class_ref goes through FindClass with the stored java_class_handle, so after the
            // first use this getter hands back the same class handle without searching again.
            get { return class_ref; }
        }

        /// <summary>
        /// Returns ErrorCode itself, the managed counterpart of the Java class that ThresholdClass
        /// returns. Because ErrorCode is sealed, no subclass can supply a different pair.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (ErrorCode); }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='AmountInvalid']"
        [Register ("AmountInvalid")]
        public static global::Com.Zaltavex.ErrorCode AmountInvalid {
            get {
                // A zero ID means the field has not been looked up yet. The name and the signature
                // "Lcom/zaltavex/ErrorCode;" must match the Java field exactly. If they do not,
                // the lookup fails at the first read, not at build time.
                if (AmountInvalid_jfieldId == IntPtr.Zero)
                    AmountInvalid_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AmountInvalid", "Lcom/zaltavex/ErrorCode;");
                // Only the field ID is cached, never the value. Each read of AmountInvalid makes a
                // fresh JNI call and gets back a new JNI local reference, which is valid only on
                // the calling thread.
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AmountInvalid_jfieldId);
                // TransferLocalRef gives that local reference to GetObject, which takes ownership
                // and releases it once the wrapper holds its own reference. Reading a constant in
                // a loop therefore does not pile up local references.
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='AmountMissing']"
        [Register ("AmountMissing")]
        public static global::Com.Zaltavex.ErrorCode AmountMissing {
            // AmountMissing repeats the steps shown for AmountInvalid with its own slot and its
            // own field name. Those two arguments are the only parts that change from one constant
            // getter to the next.
            get {
                if (AmountMissing_jfieldId == IntPtr.Zero)
                    AmountMissing_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AmountMissing", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AmountMissing_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='AmountTooLarge']"
        [Register ("AmountTooLarge")]
        public static global::Com.Zaltavex.ErrorCode AmountTooLarge {
            // The JNI descriptor "Lcom/zaltavex/ErrorCode;" is L, then the class name with
            // slashes, then a semicolon. It gives the field's type, so a Java field named
            // AmountTooLarge of any other type would not match the lookup.
            get {
                if (AmountTooLarge_jfieldId == IntPtr.Zero)
                    AmountTooLarge_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AmountTooLarge", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AmountTooLarge_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='AmountTooSmall']"
        [Register ("AmountTooSmall")]
        public static global::Com.Zaltavex.ErrorCode AmountTooSmall {
            // class_ref is evaluated before the field lookup. If the Java class cannot be found,
            // the first read of AmountTooSmall fails at that point, before any field is touched.
            get {
                if (AmountTooSmall_jfieldId == IntPtr.Zero)
                    AmountTooSmall_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AmountTooSmall", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AmountTooSmall_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='CardBanned']"
        [Register ("CardBanned")]
        public static global::Com.Zaltavex.ErrorCode CardBanned {
            // The lookup and the read both pass class_ref and not an instance Handle, because the
            // constant is a static field of the class. No ErrorCode instance is needed to read
            // CardBanned.
            get {
                if (CardBanned_jfieldId == IntPtr.Zero)
                    CardBanned_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CardBanned", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CardBanned_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='CardDetailsNotFound']"
        [Register ("CardDetailsNotFound")]
        public static global::Com.Zaltavex.ErrorCode CardDetailsNotFound {
            // Under the JNI rules, looking up a static field ID initializes the class if it has
            // not been initialized yet. So whichever constant is read first, for example
            // CardDetailsNotFound, may run the Java class's static setup.
            get {
                if (CardDetailsNotFound_jfieldId == IntPtr.Zero)
                    CardDetailsNotFound_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CardDetailsNotFound", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CardDetailsNotFound_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='CardDetailsUnavailable']"
        [Register ("CardDetailsUnavailable")]
        public static global::Com.Zaltavex.ErrorCode CardDetailsUnavailable {
            // The order of these properties does not set the order of the constants. Values and
            // the Java ordinals follow the Java declaration, not this file.
            get {
                if (CardDetailsUnavailable_jfieldId == IntPtr.Zero)
                    CardDetailsUnavailable_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CardDetailsUnavailable", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CardDetailsUnavailable_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='CardEaseReferenceInvalid']"
        [Register ("CardEaseReferenceInvalid")]
        public static global::Com.Zaltavex.ErrorCode CardEaseReferenceInvalid {
            // Only the string passed to GetStaticFieldID selects the Java field. The C# property
            // name plays no part in this lookup, so renaming the property alone leaves the read
            // unchanged.
            get {
                if (CardEaseReferenceInvalid_jfieldId == IntPtr.Zero)
                    CardEaseReferenceInvalid_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CardEaseReferenceInvalid", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CardEaseReferenceInvalid_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='CardEaseReferenceMissing']"
        [Register ("CardEaseReferenceMissing")]
        public static global::Com.Zaltavex.ErrorCode CardEaseReferenceMissing {
            // Slot and name must stay paired. Suppose this getter tested or filled
            // CardEaseReferenceInvalid_jfieldId instead of its own slot. Whichever of the two
            // properties was read first would fix the ID, and the other property would then return
            // the wrong constant.
            get {
                if (CardEaseReferenceMissing_jfieldId == IntPtr.Zero)
                    CardEaseReferenceMissing_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CardEaseReferenceMissing", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CardEaseReferenceMissing_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='CardHashInvalid']"
        [Register ("CardHashInvalid")]
        public static global::Com.Zaltavex.ErrorCode CardHashInvalid {
            // The zero test must run before the read. Calling GetStaticObjectField with an
            // unfilled slot would pass JNI a field ID it never issued.
            get {
                if (CardHashInvalid_jfieldId == IntPtr.Zero)
                    CardHashInvalid_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CardHashInvalid", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CardHashInvalid_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='CardReferenceInvalid']"
        [Register ("CardReferenceInvalid")]
        public static global::Com.Zaltavex.ErrorCode CardReferenceInvalid {
            // There is no setter. The Java constants are fixed, so the wrapper only reads
            // CardReferenceInvalid and offers no way to replace it.
            get {
                if (CardReferenceInvalid_jfieldId == IntPtr.Zero)
                    CardReferenceInvalid_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CardReferenceInvalid", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CardReferenceInvalid_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='CardSchemeNotSupported']"
        [Register ("CardSchemeNotSupported")]
        public static global::Com.Zaltavex.ErrorCode CardSchemeNotSupported {
            // To get the integer for this constant, read CardSchemeNotSupported.Code. That costs
            // this static field read plus one instance method call through getCode.
            get {
                if (CardSchemeNotSupported_jfieldId == IntPtr.Zero)
                    CardSchemeNotSupported_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CardSchemeNotSupported", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CardSchemeNotSupported_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='CardUsageExceeded']"
        [Register ("CardUsageExceeded")]
        public static global::Com.Zaltavex.ErrorCode CardUsageExceeded {
            get {
                if (CardUsageExceeded_jfieldId == IntPtr.Zero)
                    CardUsageExceeded_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CardUsageExceeded", "Lcom/zaltavex/ErrorCode;");
                // __ret is a raw JNI reference and is not kept in any field. It is wrapped on the
                // next line, so only the managed ErrorCode leaves the getter.
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CardUsageExceeded_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='Empty']"
        [Register ("Empty")]
        public static global::Com.Zaltavex.ErrorCode Empty {
            // Despite its name, Empty is looked up by the literal field name "Empty" like every
            // other constant. Nothing in this getter treats it specially.
            get {
                if (Empty_jfieldId == IntPtr.Zero)
                    Empty_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Empty", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Empty_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='ExpiredCard']"
        [Register ("ExpiredCard")]
        public static global::Com.Zaltavex.ErrorCode ExpiredCard {
            // Nothing in this getter promises that two reads of ExpiredCard return the same
            // managed object, so reference equality between wrappers is not backed by this code.
            // Equals and Code both ask the Java side.
            get {
                if (ExpiredCard_jfieldId == IntPtr.Zero)
                    ExpiredCard_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ExpiredCard", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ExpiredCard_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='ExpiryDateInvalid']"
        [Register ("ExpiryDateInvalid")]
        public static global::Com.Zaltavex.ErrorCode ExpiryDateInvalid {
            // Reading ExpiryDateInvalid three times costs one GetStaticFieldID call and three
            // GetStaticObjectField calls, because only the first read finds a zero slot.
            get {
                if (ExpiryDateInvalid_jfieldId == IntPtr.Zero)
                    ExpiryDateInvalid_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ExpiryDateInvalid", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ExpiryDateInvalid_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='ExpiryDateMissing']"
        [Register ("ExpiryDateMissing")]
        public static global::Com.Zaltavex.ErrorCode ExpiryDateMissing {
            // The field ID comes from class_ref and is meaningful only for com/zaltavex/ErrorCode.
            // It cannot be reused against another class's handle.
            get {
                if (ExpiryDateMissing_jfieldId == IntPtr.Zero)
                    ExpiryDateMissing_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ExpiryDateMissing", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ExpiryDateMissing_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='InvalidData']"
        [Register ("InvalidData")]
        public static global::Com.Zaltavex.ErrorCode InvalidData {
            get {
                if (InvalidData_jfieldId == IntPtr.Zero)
                    InvalidData_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "InvalidData", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, InvalidData_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='InvalidMessageType']"
        [Register ("InvalidMessageType")]
        public static global::Com.Zaltavex.ErrorCode InvalidMessageType {
            // InvalidMessageType and MessageTypeInvalid further down are two separate Java fields
            // with separate slots. Each getter reads only the field whose name it passes.
            get {
                if (InvalidMessageType_jfieldId == IntPtr.Zero)
                    InvalidMessageType_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "InvalidMessageType", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, InvalidMessageType_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='InvalidXMLRequest']"
        [Register ("InvalidXMLRequest")]
        public static global::Com.Zaltavex.ErrorCode InvalidXMLRequest {
            // JNI field names are case-sensitive, so the lookup string must keep the Java spelling
            // "InvalidXMLRequest" exactly, capitals included.
            get {
                if (InvalidXMLRequest_jfieldId == IntPtr.Zero)
                    InvalidXMLRequest_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "InvalidXMLRequest", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, InvalidXMLRequest_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='IssueNoInvalid']"
        [Register ("IssueNoInvalid")]
        public static global::Com.Zaltavex.ErrorCode IssueNoInvalid {
            get {
                // If the lookup throws, the assignment never happens and the slot stays at
                // IntPtr.Zero. The next read of IssueNoInvalid then tries the lookup again.
                if (IssueNoInvalid_jfieldId == IntPtr.Zero)
                    IssueNoInvalid_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IssueNoInvalid", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, IssueNoInvalid_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='IssueNoMissing']"
        [Register ("IssueNoMissing")]
        public static global::Com.Zaltavex.ErrorCode IssueNoMissing {
            get {
                if (IssueNoMissing_jfieldId == IntPtr.Zero)
                    IssueNoMissing_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IssueNoMissing", "Lcom/zaltavex/ErrorCode;");
                // GetStaticObjectField is the JNI read for reference-typed fields. A primitive
                // field would need a different call, so this call and the descriptor in the lookup
                // must agree.
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, IssueNoMissing_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='MessageTypeInvalid']"
        [Register ("MessageTypeInvalid")]
        public static global::Com.Zaltavex.ErrorCode MessageTypeInvalid {
            get {
                if (MessageTypeInvalid_jfieldId == IntPtr.Zero)
                    MessageTypeInvalid_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MessageTypeInvalid", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MessageTypeInvalid_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='MessageTypeMissing']"
        [Register ("MessageTypeMissing")]
        public static global::Com.Zaltavex.ErrorCode MessageTypeMissing {
            get {
                if (MessageTypeMissing_jfieldId == IntPtr.Zero)
                    MessageTypeMissing_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MessageTypeMissing", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MessageTypeMissing_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='NotAllowed']"
        [Register ("NotAllowed")]
        public static global::Com.Zaltavex.ErrorCode NotAllowed {
            // The slot is static, so every caller and every thread shares it. Once any read of
            // NotAllowed has filled it, all later reads skip the lookup.
            get {
                if (NotAllowed_jfieldId == IntPtr.Zero)
                    NotAllowed_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NotAllowed", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NotAllowed_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='PANFailsLuhnCheck']"
        [Register ("PANFailsLuhnCheck")]
        public static global::Com.Zaltavex.ErrorCode PANFailsLuhnCheck {
            get {
                if (PANFailsLuhnCheck_jfieldId == IntPtr.Zero)
                    PANFailsLuhnCheck_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PANFailsLuhnCheck", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PANFailsLuhnCheck_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='PANInvalid']"
        [Register ("PANInvalid")]
        public static global::Com.Zaltavex.ErrorCode PANInvalid {
            get {
                if (PANInvalid_jfieldId == IntPtr.Zero)
                    PANInvalid_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PANInvalid", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PANInvalid_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='PANMissing']"
        [Register ("PANMissing")]
        public static global::Com.Zaltavex.ErrorCode PANMissing {
            get {
                if (PANMissing_jfieldId == IntPtr.Zero)
                    PANMissing_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PANMissing", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PANMissing_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='PANTooLong']"
        [Register ("PANTooLong")]
        public static global::Com.Zaltavex.ErrorCode PANTooLong {
            get {
                if (PANTooLong_jfieldId == IntPtr.Zero)
                    PANTooLong_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PANTooLong", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PANTooLong_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='PANTooShort']"
        [Register ("PANTooShort")]
        public static global::Com.Zaltavex.ErrorCode PANTooShort {
            get {
                if (PANTooShort_jfieldId == IntPtr.Zero)
                    PANTooShort_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PANTooShort", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PANTooShort_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='PreValidCard']"
        [Register ("PreValidCard")]
        public static global::Com.Zaltavex.ErrorCode PreValidCard {
            get {
                if (PreValidCard_jfieldId == IntPtr.Zero)
                    PreValidCard_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PreValidCard", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PreValidCard_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='StartDateInvalid']"
        [Register ("StartDateInvalid")]
        public static global::Com.Zaltavex.ErrorCode StartDateInvalid {
            get {
                if (StartDateInvalid_jfieldId == IntPtr.Zero)
                    StartDateInvalid_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "StartDateInvalid", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, StartDateInvalid_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='StartDateMissing']"
        [Register ("StartDateMissing")]
        public static global::Com.Zaltavex.ErrorCode StartDateMissing {
            get {
                if (StartDateMissing_jfieldId == IntPtr.Zero)
                    StartDateMissing_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "StartDateMissing", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, StartDateMissing_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='TemporarilyUnavailable']"
        [Register ("TemporarilyUnavailable")]
        public static global::Com.Zaltavex.ErrorCode TemporarilyUnavailable {
            // The Java class keeps its constants reachable. Disposing a wrapper returned here
            // releases only that wrapper's reference, and a later read of TemporarilyUnavailable
            // returns a working value again.
            get {
                if (TemporarilyUnavailable_jfieldId == IntPtr.Zero)
                    TemporarilyUnavailable_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TemporarilyUnavailable", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TemporarilyUnavailable_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='TerminalIDDisabled']"
        [Register ("TerminalIDDisabled")]
        public static global::Com.Zaltavex.ErrorCode TerminalIDDisabled {
            get {
                if (TerminalIDDisabled_jfieldId == IntPtr.Zero)
                    TerminalIDDisabled_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TerminalIDDisabled", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TerminalIDDisabled_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='TerminalIDInvalid']"
        [Register ("TerminalIDInvalid")]
        public static global::Com.Zaltavex.ErrorCode TerminalIDInvalid {
            get {
                if (TerminalIDInvalid_jfieldId == IntPtr.Zero)
                    TerminalIDInvalid_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TerminalIDInvalid", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TerminalIDInvalid_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='TerminalIDMissing']"
        [Register ("TerminalIDMissing")]
        public static global::Com.Zaltavex.ErrorCode TerminalIDMissing {
            // The Register name, the slot name and the lookup string all repeat TerminalIDMissing.
            // Change all three together so the attribute keeps naming the field that is actually
            // read.
            get {
                if (TerminalIDMissing_jfieldId == IntPtr.Zero)
                    TerminalIDMissing_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TerminalIDMissing", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TerminalIDMissing_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='TerminalIDUnknown']"
        [Register ("TerminalIDUnknown")]
        public static global::Com.Zaltavex.ErrorCode TerminalIDUnknown {
            get {
                if (TerminalIDUnknown_jfieldId == IntPtr.Zero)
                    TerminalIDUnknown_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TerminalIDUnknown", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TerminalIDUnknown_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='TerminalUsageExceeded']"
        [Register ("TerminalUsageExceeded")]
        public static global::Com.Zaltavex.ErrorCode TerminalUsageExceeded {
            get {
                if (TerminalUsageExceeded_jfieldId == IntPtr.Zero)
                    TerminalUsageExceeded_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TerminalUsageExceeded", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TerminalUsageExceeded_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='TransactionAlreadyRefunded']"
        [Register ("TransactionAlreadyRefunded")]
        public static global::Com.Zaltavex.ErrorCode TransactionAlreadyRefunded {
            get {
                if (TransactionAlreadyRefunded_jfieldId == IntPtr.Zero)
                    TransactionAlreadyRefunded_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TransactionAlreadyRefunded", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TransactionAlreadyRefunded_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='TransactionAlreadySettled']"
        [Register ("TransactionAlreadySettled")]
        public static global::Com.Zaltavex.ErrorCode TransactionAlreadySettled {
            get {
                if (TransactionAlreadySettled_jfieldId == IntPtr.Zero)
                    TransactionAlreadySettled_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TransactionAlreadySettled", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TransactionAlreadySettled_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='TransactionAlreadyVoided']"
        [Register ("TransactionAlreadyVoided")]
        public static global::Com.Zaltavex.ErrorCode TransactionAlreadyVoided {
            get {
                if (TransactionAlreadyVoided_jfieldId == IntPtr.Zero)
                    TransactionAlreadyVoided_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TransactionAlreadyVoided", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TransactionAlreadyVoided_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='TransactionKeyIncorrect']"
        [Register ("TransactionKeyIncorrect")]
        public static global::Com.Zaltavex.ErrorCode TransactionKeyIncorrect {
            get {
                if (TransactionKeyIncorrect_jfieldId == IntPtr.Zero)
                    TransactionKeyIncorrect_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TransactionKeyIncorrect", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TransactionKeyIncorrect_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='TransactionKeyInvalid']"
        [Register ("TransactionKeyInvalid")]
        public static global::Com.Zaltavex.ErrorCode TransactionKeyInvalid {
            get {
                if (TransactionKeyInvalid_jfieldId == IntPtr.Zero)
                    TransactionKeyInvalid_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TransactionKeyInvalid", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TransactionKeyInvalid_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='TransactionKeyMissing']"
        [Register ("TransactionKeyMissing")]
        public static global::Com.Zaltavex.ErrorCode TransactionKeyMissing {
            get {
                if (TransactionKeyMissing_jfieldId == IntPtr.Zero)
                    TransactionKeyMissing_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TransactionKeyMissing", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TransactionKeyMissing_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='TransactionNotFound']"
        [Register ("TransactionNotFound")]
        public static global::Com.Zaltavex.ErrorCode TransactionNotFound {
            get {
                if (TransactionNotFound_jfieldId == IntPtr.Zero)
                    TransactionNotFound_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TransactionNotFound", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TransactionNotFound_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='TransactionOriginallyDeclined']"
        [Register ("TransactionOriginallyDeclined")]
        public static global::Com.Zaltavex.ErrorCode TransactionOriginallyDeclined {
            get {
                if (TransactionOriginallyDeclined_jfieldId == IntPtr.Zero)
                    TransactionOriginallyDeclined_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TransactionOriginallyDeclined", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TransactionOriginallyDeclined_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='XMLDecryptionError']"
        [Register ("XMLDecryptionError")]
        public static global::Com.Zaltavex.ErrorCode XMLDecryptionError {
            get {
                if (XMLDecryptionError_jfieldId == IntPtr.Zero)
                    XMLDecryptionError_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "XMLDecryptionError", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, XMLDecryptionError_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/field[@name='XMLElementMissing']"
        [Register ("XMLElementMissing")]
        public static global::Com.Zaltavex.ErrorCode XMLElementMissing {
            // This is the last constant property. A constant added on the Java side gets no
            // property here until one is written in this same form with its own slot, but Values
            // would still return it.
            get {
                if (XMLElementMissing_jfieldId == IntPtr.Zero)
                    XMLElementMissing_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "XMLElementMissing", "Lcom/zaltavex/ErrorCode;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, XMLElementMissing_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/method[@name='getCode' and count(parameter)=0]"
        static IntPtr id_getCode;
        /// <summary>
        /// Unlike the constant getters, Code works per instance. It calls the Java getCode method
        /// on this wrapper's own Java object, so AmountInvalid.Code returns whatever getCode gives
        /// for the Java AmountInvalid constant.
        /// </summary>
        public int Code {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/method[@name='getCode' and count(parameter)=0]"
            [Register ("getCode", "()I", "GetGetCodeHandler")]
            get {
                // id_getCode is a method ID from GetMethodID, because getCode is an instance
                // method. One ID serves every instance, while Handle supplies the object on each
                // call. "()I" means no arguments and an int result, and it must match the Register
                // attribute above.
                if (id_getCode == IntPtr.Zero)
                    id_getCode = JNIEnv.GetMethodID (class_ref, "getCode", "()I");
                // CallIntMethod returns a plain int, so unlike the constant getters there is no
                // reference to wrap or release here.
                return JNIEnv.CallIntMethod (Handle, id_getCode);
            }
        }

        /// <summary>
        /// Holds the Java class reference once FindClass has found it. It starts as IntPtr.Zero and
        /// is filled through the ref argument below, and every member of this class reaches the
        /// Java class through it.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                // FindClass returns the stored handle when java_class_handle is already set.
                // Otherwise it looks the class up by its slash-separated JNI name and stores it.
                // Every ID lookup and static call in this class passes the handle returned here.
                return JNIEnv.FindClass ("com/zaltavex/ErrorCode", ref java_class_handle);
            }
        }

        /// <summary>
        /// Method ID for the Java static valueOf(String), filled on the first call to ValueOf and
        /// reused after that.
        /// </summary>
        static IntPtr id_valueOf_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/zaltavex/ErrorCode;", "")]
        public static unsafe global::Com.Zaltavex.ErrorCode ValueOf (string p0)
        {
            if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/zaltavex/ErrorCode;");
            // NewString creates a Java string from p0 and returns a local reference. This method
            // owns that reference and must delete it.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                // The result reference goes to GetObject with TransferLocalRef, so it is released
                // after wrapping. valueOf matches constant names exactly: ValueOf("PANMissing")
                // yields the same constant as the PANMissing property, but the Java method throws
                // for "panmissing".
                global::Com.Zaltavex.ErrorCode __ret = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
                return __ret;
            } finally {
                // The finally block deletes the argument's local reference whether the call
                // returns or throws. The result's reference was already handed off above, so only
                // native_p0 is released here.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// Method ID for the Java static values(), filled on the first call to Values.
        /// </summary>
        static IntPtr id_values;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/method[@name='values' and count(parameter)=0]"
        [Register ("values", "()[Lcom/zaltavex/ErrorCode;", "")]
        public static unsafe global::Com.Zaltavex.ErrorCode[] Values ()
        {
            if (id_values == IntPtr.Zero)
                id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/zaltavex/ErrorCode;");
            // values() returns a Java array of every constant in Java declaration order. GetArray
            // turns it into a new managed ErrorCode[] on each call and, through TransferLocalRef,
            // releases the array's local reference. The length comes from the Java enum, not from
            // how many properties this class has.
            return (global::Com.Zaltavex.ErrorCode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Zaltavex.ErrorCode));
        }

        /// <summary>
        /// Method ID for the Java static parse(String). It is kept apart from the valueOf ID even
        /// though both methods share one signature, because a method ID names a single method.
        /// </summary>
        static IntPtr id_parse_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.zaltavex']/class[@name='ErrorCode']/method[@name='parse' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("parse", "(Ljava/lang/String;)Lcom/zaltavex/ErrorCode;", "")]
        protected static unsafe global::Com.Zaltavex.ErrorCode Parse (string p0)
        {
            // Parse is protected in a sealed class, so only code inside ErrorCode can call it. It
            // follows the same steps as ValueOf but calls the Java method parse, whose matching
            // rules are set on the Java side.
            if (id_parse_Ljava_lang_String_ == IntPtr.Zero)
                id_parse_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "parse", "(Ljava/lang/String;)Lcom/zaltavex/ErrorCode;");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                global::Com.Zaltavex.ErrorCode __ret = global::Java.Lang.Object.GetObject<global::Com.Zaltavex.ErrorCode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_parse_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
                return __ret;
            } finally {
                // Deletes the argument string's local reference on every path, exactly as ValueOf
                // does.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// GetObject&lt;ErrorCode&gt; uses this (IntPtr, JniHandleOwnership) constructor to wrap a
        /// Java reference. It passes both to the base, which takes ownership of the reference as
        /// transfer says. Being internal, it cannot be called outside this assembly; callers there
        /// get instances through the constant properties, ValueOf or Values.
        /// </summary>
        internal ErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}
