using Android.Content;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Droid.Platform;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.AppAndroid.UiHelpers;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Services;

namespace Lorvonia.AppAndroid
{
	/// <summary>
	/// Creates the Core app and registers the profile store, the presenter and the Android
	/// implementation of every platform service that Core resolves.
	/// </summary>
	public class Setup : MvxAndroidSetup
	{
		public Setup(Context applicationContext) : base(applicationContext)
		{
		}

		protected override MvxApplication CreateApp()
		{
			return new Core.App();
		}

		protected override void InitializeLastChance()
		{
			base.InitializeLastChance();

			// Both are cast to their concrete classes by their callers, so each is one instance.
			Mvx.RegisterSingleton<IUserProfileStore>(new UserProfileStore());
			Mvx.RegisterSingleton<IPresenter>(new Core.UiHelpers.Presenter());

			Mvx.RegisterSingleton<ILocalStorage>(new LocalStorage());
			Mvx.RegisterSingleton<IDetectInternet>(new DetectInternet());
			Mvx.RegisterSingleton<IAlertPopup>(new AlertPopup());
			Mvx.RegisterSingleton<IListPopup>(new ListPopup());
			Mvx.RegisterSingleton<IBusyIndicator>(new BusyIndicator());
			Mvx.RegisterSingleton<IDateTimePopup>(new DateTimePopup());
			Mvx.RegisterSingleton<INativeSettings>(new NativeSettings());
			Mvx.RegisterSingleton<IGeoData>(new GeoData());
			Mvx.RegisterSingleton<INotifications>(new Notifications());
			Mvx.RegisterSingleton<INativeDevicePayment>(new NativeDevicePayment());
			Mvx.RegisterSingleton<IAppRating>(new AppRating());
		}
	}
}
