/*
 * Shows the app's about page in a WebView and titles the screen with the installed package's
 * version name. The page comes from the remote address when a connection is detected, and from a
 * bundled asset otherwise.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Webkit;
using Cirrious.CrossCore;
using Lorvonia.Core.Interfaces;

namespace Lorvonia.AppAndroid.Views
{

	[Activity (Label = "About Lorvonia", Icon = "@drawable/icon_info", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class AboutLorvoniaView : _LorvoniaBaseMvxActivity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.AboutLorvonia);

			Android.Content.PM.PackageInfo pInfo;

			// Android 13 (API 33) takes the flags as a PackageInfoFlags object, so the plain int
			// overload is used only on older releases.
			if (Build.VERSION.SdkInt >= BuildVersionCodes.Tiramisu)
			{
				pInfo = PackageManager.GetPackageInfo(ApplicationContext.PackageName, Android.Content.PM.PackageManager.PackageInfoFlags.Of(0));
			}
			else
			{
				pInfo = PackageManager.GetPackageInfo(ApplicationContext.PackageName, 0);
			} 

			Title = "About Lorvonia v" + pInfo.VersionName;

			WebView webView = FindViewById<WebView>(Resource.Id.AboutLorvoniaWebView);

			string htmlAddress = "https://mobile.gomobon.example/app/about/default.htm";

			// Check for an internet connection. If we don't have one then set the url for our html as being loacated
			// in the local asset store
			if (htmlAddress.IndexOf("http") == 0 && !Mvx.Resolve<IDetectInternet>().IsConnected())
			{
				// Only an address starting with http is swapped for the asset, and only when
				// IDetectInternet reports no connection.
				htmlAddress = "file:///android_asset/mobonabout.html";
			}

			// A plain WebViewClient keeps links opening inside this WebView rather than handing
			// them to an external browser.
			webView.SetWebViewClient(new WebViewClient());

			webView.Settings.CacheMode = CacheModes.NoCache;
			webView.Settings.JavaScriptEnabled = true;

			webView.LoadUrl(htmlAddress);
		}
	}
}
