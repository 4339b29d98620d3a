/*
 * Shows the special offers page in a WebView, always from the remote address with no connection
 * check or offline fallback. Caching is off and JavaScript is on, and the plain WebViewClient
 * keeps navigation inside the view.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Webkit;

namespace Lorvonia.AppAndroid.Views
{

	[Activity (Label = "Special offers", Icon = "@drawable/icon_checkout", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class OffersView : _LorvoniaBaseMvxActivity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.Offers);

			WebView webView = FindViewById<WebView>(Resource.Id.OffersWebView);

			webView.SetWebViewClient(new WebViewClient());

			webView.Settings.CacheMode = CacheModes.NoCache;
			webView.Settings.JavaScriptEnabled = true;

			webView.LoadUrl("https://mobile.gomobon.example/app/offers/default.htm");
		}
	}
}
