/*
 * An update prompt shown when a newer app version exists. It reads ForceAppUpgrade from the shared
 * user profile store to decide whether the user may skip the upgrade, and sets the matching
 * instructions text.
 */
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Services;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Runtime;
using Android.Webkit;
using Lorvonia.Core.UiHelpers;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Droid.Views;

namespace Lorvonia.AppAndroid.Views
{
	[Activity (Label = "Lorvonia application update", Icon = "@drawable/lorvonia_icon_72", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class AppVersionView : MvxActivity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.AppVersion);

			// Get the user profile store
			var ups = (UserProfileStore)Mvx.GetSingleton<IUserProfileStore>();

			Button buttonSkip = FindViewById<Button>(Resource.Id.SkipButton);
			TextView textView = FindViewById<TextView>(Resource.Id.AppVersion_Instructions);

			// A forced upgrade removes the skip option. Otherwise the skip button is made visible
			// explicitly, whatever the layout's default is.
			if (ups.ForceAppUpgrade)
			{
				// Don't show the skip button
				buttonSkip.Visibility = Android.Views.ViewStates.Gone;

				textView.Text = "There is a new version of the Lorvonia application available with feature updates and enhancements. To proceed you must upgrade your application. Click below to download now.";
			} else {
				buttonSkip.Visibility = Android.Views.ViewStates.Visible;

				textView.Text = "There is a new version of the Lorvonia application available with feature updates and enhancements. Click below to download now, or skip for now.";
			}

			Title = "Lorvonia application update";
		}
 


	}
}
