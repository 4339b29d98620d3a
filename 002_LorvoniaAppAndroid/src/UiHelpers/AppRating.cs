using Android.Content;
using Lorvonia.Core.Interfaces;

namespace Lorvonia.AppAndroid.UiHelpers
{
	/// <summary>
	/// Rating opens the app's store page, which leaves the app, so the user is asked first.
	/// </summary>
	public class AppRating : IAppRating
	{
		public bool RequiresUserPermission()
		{
			return true;
		}

		public void RequestReview()
		{
			var activity = TopActivity.Get();
			activity.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + activity.PackageName)));
		}
	}
}
