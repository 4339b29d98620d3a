// Tests of the com.zaltavex binding library (001_ComZaltavex) through the stand-in Java side of the SDK.
using System.Collections.Generic;
using System.Linq;
using Com.Zaltavex;
using Xunit;

namespace Lorvonia.Tests.Zaltavex
{
	public class BindingTests
	{
		public BindingTests ()
		{
			ZaltavexSdk.Register ();
		}

		[Fact]
		public void RequestPropertiesReadBackWhatWasSet ()
		{
			var address = new Address ();
			var request = new Request {
				PAN = "4929000000006",
				AutoConfirm = true,
				ICCFallback = false,
				RecurringRegularMaximumPayments = 7,
				ThreeDSecureCardHolderEnrolled = ThreeDSecureCardHolderEnrolled.No,
				ThreeDSecureXIDFormat = XIDFormat.AsciiHex,
				InvoiceAddress = address,
			};

			Assert.Equal ("4929000000006", request.PAN);
			Assert.True (request.AutoConfirm);
			Assert.False (request.ICCFallback);
			Assert.Equal (7, request.RecurringRegularMaximumPayments);
			Assert.Same (ThreeDSecureCardHolderEnrolled.No, request.ThreeDSecureCardHolderEnrolled);
			Assert.Same (XIDFormat.AsciiHex, request.ThreeDSecureXIDFormat);
			Assert.Same (address, request.InvoiceAddress);
			Assert.Null (request.DeliveryAddress);
			Assert.Null (request.TerminalID);
		}

		class TrimmingRequest : Request
		{
			public override string TerminalID {
				get { return base.TerminalID; }
				set { base.TerminalID = value.Trim (); }
			}
		}

		[Fact]
		public void SubclassReachesTheJavaAccessorsThroughBase ()
		{
			var request = new TrimmingRequest { TerminalID = " 21110001 ", AutoConfirm = true };

			Assert.Equal ("21110001", request.TerminalID);
			Assert.True (request.AutoConfirm);
		}

		[Fact]
		public void ListPropertyRoundTripsAndWritesThrough ()
		{
			var products = new List<Product> { new Product (), new Product () };
			var request = new Request { Products = products };

			IList<Product> back = request.Products;
			Assert.Equal (products, back);

			back.RemoveAt (0);
			Assert.Equal (new [] { products [1] }, request.Products);
		}

		[Fact]
		public void EnumValueOfValuesAndCodes ()
		{
			Assert.Same (ErrorCode.ExpiredCard, ErrorCode.ValueOf ("ExpiredCard"));
			Assert.Equal (49, ErrorCode.Values ().Length);
			Assert.Equal (0, ErrorCode.Empty.Code);
			Assert.NotEqual (ErrorCode.PANInvalid.Code, ErrorCode.PANMissing.Code);
			Assert.Equal (new [] { "US_ASCII", "UTF_16", "UTF_8" }, XMLEncoding.Values ().Select (e => e.ToString ()));
			Assert.Same (XMLEncoding.Utf8, XMLEncoding.ValueOf ("UTF_8"));
			Assert.Equal (new [] { ProductRisk.High, ProductRisk.Low, ProductRisk.Medium, ProductRisk.VeryHigh, ProductRisk.VeryLow }, ProductRisk.Values ());
		}

		[Fact]
		public void ServerURLKeepsAddressAndTimeout ()
		{
			var server = new ServerURL ("https://pay.example.test/xml", 30);
			Assert.Equal ("https://pay.example.test/xml", server.URL.ToString ());
			Assert.Equal (30, server.Timeout);

			server.SetURL ("https://pay.example.test/v2");
			server.Timeout = 60;
			var copy = new ServerURL (server.URL, 10);

			Assert.Equal ("https://pay.example.test/v2", copy.URL.ToString ());
			Assert.Equal (60, server.Timeout);
			Assert.Equal (10, copy.Timeout);
		}
	}
}
