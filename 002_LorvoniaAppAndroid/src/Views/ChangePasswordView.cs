/*
 * Shows the change-password screen: a portrait-locked activity that only inflates the
 * ChangePassword layout on creation and adds no logic of its own.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;

namespace Lorvonia.AppAndroid.Views
{
    [Activity(Label = "Change password", Icon = "@drawable/icon_password", ScreenOrientation = ScreenOrientation.Portrait)]
	public class ChangePasswordView : _LorvoniaBaseMvxActivity
	{
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ChangePassword);
		}
    }
}
