// Tests of the com.zaltavex binding library (001_ComZaltavex) through the stand-in Java side of the SDK.
using System.Collections.Generic;
using Com.Zaltavex;
using Xunit;

namespace Lorvonia.Tests.Zaltavex
{
	/// <summary>
	/// Checks that values written through the binding's properties read back, and that its
	/// enum-style types and ServerURL behave as expected.
	/// </summary>
	public class BindingTests
	{
		[Fact]
		public void RequestListEnumAndServerURLReadBackThroughTheBinding ()
		{
			// Called before any SDK object is created in this test.
			ZaltavexSdk.Register ();
			var address = new Address ();
			var products = new List<Product> { new Product (), new Product () };
			var request = new Request {
				PAN = "4929000000006",
				AutoConfirm = true,
				ThreeDSecureXIDFormat = XIDFormat.AsciiHex,
				InvoiceAddress = address,
				Products = products,
			};

			Assert.Equal ("4929000000006", request.PAN);
			Assert.True (request.AutoConfirm);
			// Same checks that the identical instance comes back, not just an equal value.
			Assert.Same (XIDFormat.AsciiHex, request.ThreeDSecureXIDFormat);
			Assert.Same (address, request.InvoiceAddress);
			// Equal compares the lists element by element, so a copied list also passes.
			Assert.Equal (products, request.Products);

			Assert.Same (ErrorCode.ExpiredCard, ErrorCode.ValueOf ("ExpiredCard"));
			Assert.Contains (XMLEncoding.Utf8, XMLEncoding.Values ());

			var server = new ServerURL ("https://pay.example.test/xml", 30);
			Assert.Equal ("https://pay.example.test/xml", server.URL.ToString ());
			Assert.Equal (30, server.Timeout);
		}
	}
}
