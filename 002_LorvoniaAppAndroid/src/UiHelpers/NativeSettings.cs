using Android.Content;
using Cirrious.CrossCore;
using Lorvonia.Core.Data;
using Lorvonia.Core.Interfaces;

namespace Lorvonia.AppAndroid.UiHelpers
{
	/// <summary>
	/// What the Android build tells the server about itself, and the app store link for updates.
	/// </summary>
	public class NativeSettings : INativeSettings
	{
		public string httpClient_Channel { get; set; } = "Android";

		public int LorvoniaChannelId { get; set; } = 1;

		public string DownloadLink { get; set; } = Constants.URL_Android_DownloadLink;

		/// <summary>
		/// A push token not yet sent to the server; null when there is none.
		/// </summary>
		public string NewDeviceToken { get; set; }

		public string AppVersion()
		{
			var activity = TopActivity.Get();
			return activity.PackageManager.GetPackageInfo(activity.PackageName, 0).VersionName;
		}

		public void LaunchDownloadLink()
		{
			TopActivity.Get().StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(DownloadLink)));
		}

		public void SaveDeviceTokenToLocalStorage()
		{
			Mvx.Resolve<ILocalStorage>().CreateFileWithData("devicetoken.txt", NewDeviceToken);
			NewDeviceToken = null;
		}
	}
}
