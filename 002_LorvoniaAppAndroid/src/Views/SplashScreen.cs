using Android.App;
using Android.Content.PM;
using Cirrious.MvvmCross.Droid.Views;

namespace Lorvonia.AppAndroid.Views
{
	/// <summary>
	/// The launcher: runs the Setup, then the app start opens the Initialise screen.
	/// </summary>
	[Activity(Label = "Lorvonia", MainLauncher = true, NoHistory = true, Icon = "@drawable/lorvonia_icon_72", ScreenOrientation = ScreenOrientation.Portrait)]
	public class SplashScreen : MvxSplashScreenActivity
	{
		public SplashScreen() : base(Resource.Layout.SplashScreen)
		{
		}
	}
}
