// Example: builds a com.zaltavex Request and a ServerURL through the binding library and reads back what the
// Java side holds. Usage: dotnet run --project examples/Zaltavex -- [PAN] [server URL] [timeout] [error code name]
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Zaltavex;

static class Program
{
	static void Main (string[] args)
	{
		// Each default applies only when the arguments before it were given too. To set a timeout
		// you must also pass a PAN and a URL.
		string pan = args.Length > 0 ? args [0] : "4929000000006";
		string address = args.Length > 1 ? args [1] : "https://payments.example.test/xml";
		// int.Parse throws FormatException on a non-numeric third argument and OverflowException
		// on one outside the int range, so Main fails before anything is printed.
		int timeout = args.Length > 2 ? int.Parse (args [2]) : 45;
		string errorName = args.Length > 3 ? args [3] : "PANInvalid";

		ZaltavexSdk.Register ();

		var holder = new Name ();
		var emails = new List<EmailAddress> { new EmailAddress (), new EmailAddress () };
		var request = new Request {
			PAN = pan,
			ExpiryDate = "2812",
			AutoConfirm = true,
			RecurringRegularMaximumPayments = 12,
			ThreeDSecureCardHolderEnrolled = ThreeDSecureCardHolderEnrolled.Yes,
			ThreeDSecureXIDFormat = XIDFormat.Base64,
			CardHolderName = holder,
			CardHolderEmailAddresses = emails,
		};

		Console.WriteLine ("Request");
		Console.WriteLine ($"  PAN: {request.PAN}, ExpiryDate: {request.ExpiryDate}");
		// Contactless is left out of the object initializer, so this shows whatever the property
		// returns for a request where it was never set.
		Console.WriteLine ($"  AutoConfirm: {request.AutoConfirm}, Contactless (unset): {request.Contactless}");
		Console.WriteLine ($"  RecurringRegularMaximumPayments: {request.RecurringRegularMaximumPayments}");
		Console.WriteLine ($"  ThreeDSecureCardHolderEnrolled: {request.ThreeDSecureCardHolderEnrolled}, ThreeDSecureXIDFormat: {request.ThreeDSecureXIDFormat}");
		// ReferenceEquals is true only if the getter returns the very Name instance that was
		// assigned. A wrapper or copy holding the same data gives false.
		Console.WriteLine ($"  CardHolderName is the Name set: {ReferenceEquals (request.CardHolderName, holder)}");
		IList<EmailAddress> back = request.CardHolderEmailAddresses;
		// SequenceEqual compares item by item with each EmailAddress's Equals, in order. It can be
		// true even when the returned list is not the one assigned.
		Console.WriteLine ($"  CardHolderEmailAddresses: {back.Count} items, the ones set: {back.SequenceEqual (emails)}");
		// Adding through the returned list and reading the property again shows whether the getter
		// shares storage with the request. With the two items set above, a shared list gives 3 and
		// a copy gives 2.
		back.Add (new EmailAddress ());
		Console.WriteLine ($"  after adding one through the returned list: {request.CardHolderEmailAddresses.Count} items");

		ErrorCode error = ErrorCode.ValueOf (errorName);
		Console.WriteLine ("Enums");
		// Array.IndexOf gives -1 when no element of Values() equals the ErrorCode that ValueOf
		// returned.
		Console.WriteLine ($"  ErrorCode.ValueOf(\"{errorName}\"): {error}, Code {error.Code}, position in Values(): {Array.IndexOf (ErrorCode.Values (), error)}");
		Console.WriteLine ($"  ErrorCode.Empty.Code: {ErrorCode.Empty.Code}, ErrorCode.XMLElementMissing.Code: {ErrorCode.XMLElementMissing.Code}, {ErrorCode.Values ().Length} values");
		Console.WriteLine ($"  XMLEncoding.Values(): {string.Join (", ", XMLEncoding.Values ().Select (e => e.ToString ()))}");
		Console.WriteLine ($"  VoidReason.Values(): {string.Join (", ", VoidReason.Values ().Select (e => e.ToString ()))}");

		var server = new ServerURL (address, timeout);
		Console.WriteLine ("ServerURL");
		Console.WriteLine ($"  URL: {server.URL}, Timeout: {server.Timeout}");
		server.SetURL (address + "/v2");
		// The default timeout of 45 gives 90. A very large argument wraps negative, because C#
		// integer arithmetic is unchecked by default.
		server.Timeout = timeout * 2;
		Console.WriteLine ($"  after SetURL and Timeout: URL: {server.URL}, Timeout: {server.Timeout}");
		// The URL read back here comes after SetURL. With the default address it is the address
		// followed by "/v2", paired with a fixed timeout of 5.
		var copy = new ServerURL (server.URL, 5);
		Console.WriteLine ($"  ServerURL(URL, 5): URL: {copy.URL}, Timeout: {copy.Timeout}");
	}
}
