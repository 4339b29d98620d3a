using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Webkit;
using Lorvonia.Core.Data;

namespace Lorvonia.AppAndroid.Views
{
	[Activity(Label = "FAQ", Icon = "@drawable/lorvonia_icon_72", ScreenOrientation = ScreenOrientation.Portrait)]
	public class FAQView : _LorvoniaBaseMvxActivity
	{
		/// <summary>
		/// Shows the FAQ page; the close button comes from the layout bindings.
		/// </summary>
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.FAQ);

			WebView webView = FindViewById<WebView>(Resource.Id.FAQWebView);

			// A plain WebViewClient keeps link navigation inside this WebView.
			webView.SetWebViewClient(new WebViewClient());
			webView.Settings.JavaScriptEnabled = true;

			webView.LoadUrl(Constants.URL_FullFAQ);
		}
	}
}
