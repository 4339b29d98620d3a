// Stand-in: the Java side of the com.zaltavex SDK (com.zaltavex.Request, ServerURL, the enums and the value
// classes), as classes of the in-process Java object model behind Android.Runtime.JNIEnv. Written from the
// binding's JNI names and signatures: Request and ServerURL are beans that keep each getX/setX value by
// name; the enums have their constants, values, valueOf and parse; ErrorCode has getCode. The error code
// numbers are this stand-in's own (Empty is 0, the rest count up in declaration order).
using System;
using System.Collections.Generic;
using Android.Runtime;

public static class ZaltavexSdk
{
	const string Package = "com/zaltavex/";
	static bool registered;

	/// <summary>Defines the com.zaltavex classes in the Java object model; later calls do nothing.</summary>
	public static void Register ()
	{
		lock (typeof (ZaltavexSdk)) {
			if (registered)
				return;
			registered = true;

			Bean ("Request");

			JavaClass server = Bean ("ServerURL");
			server.Methods ["<init>(Ljava/lang/String;I)V"] = (self, a) => NewServerURL (server, JavaHeap.New ("java/net/URL", "(Ljava/lang/String;)V", a [0]), a [1]);
			server.Methods ["<init>(Ljava/net/URL;I)V"] = (self, a) => NewServerURL (server, a [0], a [1]);
			server.Methods ["setURL(Ljava/lang/String;)V"] = (self, a) => ((JavaInstance) self).Fields ["URL"] = JavaHeap.New ("java/net/URL", "(Ljava/lang/String;)V", a [0]);

			foreach (string name in "Address AmountUnit EmailAddress ExtendedProperty Frequency FrequencyRounding IAVFormat ICCTag Name PhoneNumber Product RequestType ThreeDSecureTransactionStatus".Split (' '))
				Bean (name);

			JavaClass errorCode = Enum ("ErrorCode", "AmountInvalid AmountMissing AmountTooLarge AmountTooSmall CardBanned CardDetailsNotFound " +
				"CardDetailsUnavailable CardEaseReferenceInvalid CardEaseReferenceMissing CardHashInvalid CardReferenceInvalid " +
				"CardSchemeNotSupported CardUsageExceeded Empty ExpiredCard ExpiryDateInvalid ExpiryDateMissing InvalidData " +
				"InvalidMessageType InvalidXMLRequest IssueNoInvalid IssueNoMissing MessageTypeInvalid MessageTypeMissing NotAllowed " +
				"PANFailsLuhnCheck PANInvalid PANMissing PANTooLong PANTooShort PreValidCard StartDateInvalid StartDateMissing " +
				"TemporarilyUnavailable TerminalIDDisabled TerminalIDInvalid TerminalIDMissing TerminalIDUnknown TerminalUsageExceeded " +
				"TransactionAlreadyRefunded TransactionAlreadySettled TransactionAlreadyVoided TransactionKeyIncorrect " +
				"TransactionKeyInvalid TransactionKeyMissing TransactionNotFound TransactionOriginallyDeclined XMLDecryptionError XMLElementMissing");
			int code = 0;
			foreach (JavaInstance constant in errorCode.StaticFields.Values)
				constant.Fields ["code"] = (string) constant.Fields ["name"] == "Empty" ? 0 : ++code;
			errorCode.Methods ["getCode()I"] = (self, a) => ((JavaInstance) self).Fields ["code"];

			Enum ("ProductRisk", "High Low Medium VeryHigh VeryLow");
			Enum ("ThreeDSecureCardHolderEnrolled", "Empty No None Unknown Yes");
			Enum ("VerificationResult", "Empty Matched NotChecked NotMatched NotSupplied PartialMatch");
			Enum ("VoiceReferralResult", "Approved ApprovedOffline Cancelled Declined DeclinedOffline Empty");
			Enum ("VoidReason", "CommunicationFailure Empty PrintFailure ResetOrPowerFailure TransactionFailure VendFailure");
			Enum ("XIDFormat", "Ascii AsciiHex Base64");
			Enum ("XMLEncoding", "US_ASCII UTF_16 UTF_8");
		}
	}

	static object NewServerURL (JavaClass cls, object url, object timeout)
	{
		return new JavaInstance (cls) { Fields = { ["URL"] = url, ["Timeout"] = timeout } };
	}

	/// <summary>A class with a no-argument constructor whose getX()/setX(x) pairs keep the value under X.</summary>
	static JavaClass Bean (string name)
	{
		JavaClass cls = JavaHeap.DefineClass (Package + name);
		cls.Methods ["<init>()V"] = (self, a) => new JavaInstance (cls);
		cls.Resolve = (method, sig) => {
			if (method.StartsWith ("get") && sig.StartsWith ("()")) {
				object unset = sig [2] == 'I' ? 0 : sig [2] == 'Z' ? false : null;
				return (self, a) => ((JavaInstance) self).Fields.TryGetValue (method.Substring (3), out object v) ? v : unset;
			}
			if (method.StartsWith ("set") && sig.EndsWith (")V"))
				return (self, a) => ((JavaInstance) self).Fields [method.Substring (3)] = a [0];
			return null;
		};
		return cls;
	}

	static JavaClass Enum (string name, string constants)
	{
		JavaClass cls = JavaHeap.DefineClass (Package + name, "java/lang/Enum");
		var values = new List<JavaInstance> ();
		foreach (string constant in constants.Split (' ')) {
			var value = new JavaInstance (cls) { Fields = { ["name"] = constant, ["ordinal"] = values.Count } };
			cls.StaticFields [constant] = value;
			values.Add (value);
		}
		string type = "L" + Package + name + ";";
		cls.Methods ["values()[" + type] = (self, a) => values.ToArray ();
		cls.Methods ["valueOf(Ljava/lang/String;)" + type] = (self, a) =>
			values.Find (v => (string) v.Fields ["name"] == (string) a [0])
				?? throw new ArgumentException ("java.lang.IllegalArgumentException: No enum constant com.zaltavex." + name + "." + a [0]);
		// parse is lenient: case and underscores do not matter, and an unknown text gives null.
		cls.Methods ["parse(Ljava/lang/String;)" + type] = (self, a) =>
			values.Find (v => string.Equals (((string) v.Fields ["name"]).Replace ("_", ""), ((string) a [0])?.Replace ("_", ""), StringComparison.OrdinalIgnoreCase));
		return cls;
	}
}
