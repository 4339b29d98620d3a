/*
 * Inflates the SignUp layout over its view model and adds no code; the base class supplies the
 * main-menu item.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;

namespace Lorvonia.AppAndroid.Views
{
	[Activity(Label = "Sign up", Icon = "@drawable/lorvonia_icon_72", ScreenOrientation = ScreenOrientation.Portrait)]
	public class SignUpView : _LorvoniaBaseMvxActivity
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.SignUp);
		}
	}
}
