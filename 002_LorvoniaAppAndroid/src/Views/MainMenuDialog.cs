/*
 * A slide-in side menu dialog that lists the app's screens. OnCreate reads the login state from
 * the user profile store and calls SetButton for each row. Account actions show only when logged
 * in, while login, sign-up and recovery show only when logged out, and several rows are always
 * hidden. A tap dismisses the menu, runs any sign-out or delete-account preparation, and asks the
 * presenter to launch the chosen view. Tapping the background layout also dismisses it.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Lorvonia.Core.Services;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Enums;
using Lorvonia.AppAndroid.UiHelpers;
using Lorvonia.Core.UiHelpers;
using Cirrious.CrossCore;

namespace Lorvonia.AppAndroid.Views
{
	public class MainMenuDialog: Dialog
	{
		private Activity _activity;

		public MainMenuDialog (Activity activity):base(activity)
		{
			_activity = activity;
		}

		/// <summary>
		/// Finds the row by its include id, then its title button and icon inside it, so every row
		/// must share the same child ids. A row with show false is hidden and gets no click
		/// handler.
		/// </summary>
		public void SetButton(int resourceId, string text, int drawableResourceIconId, MainViews mainView, bool show)
		{
			var tableRow = FindViewById<TableRow> (resourceId);

			Button button = tableRow.FindViewById<Button>(Resource.Id.mainmenudialog_row_title);
			ImageView imageView = tableRow.FindViewById<ImageView>(Resource.Id.mainmenudialog_row_icon);

			if (show)
			{
				button.Text = text;
				imageView.SetImageResource (drawableResourceIconId);

				button.Click += (object sender, System.EventArgs e) => {

					Dismiss ();

					if (resourceId == Resource.Id.incSignOut)
					{
						// If the button clicked is sign out remove any remaining login credentials
						var ups = (UserProfileStore)Mvx.GetSingleton<IUserProfileStore>();
						ups.SignOut();

						// Reassigning the captured parameter means a sign-out click always
						// launches the login view, whatever view was passed in.
						mainView = MainViews.Login;
					}
					// Delete account prefills the stored support form fields and then launches the
					// view that was passed in, which OnCreate sets to Support.
					if (resourceId == Resource.Id.incDeleteAccount)
					{
						var ups = (UserProfileStore)Mvx.GetSingleton<IUserProfileStore>();

						ups.SupportFormCategoryIndex = 4;		// This is index for Request delete account in main main itemised spinner
						ups.SupportFormVRM = string.Empty;
						ups.SupportFormOrderReference = string.Empty;
						ups.SupportFormBody = "Provide reason for deletion if required.";
					}

					// The presenter singleton is also cast to its concrete class, so a different
					// IPresenter registration would throw here.
					var presenter = (Presenter)Mvx.GetSingleton<IPresenter> ();								

					presenter.LaunchView (mainView);

				};
			}
			else
			{
				tableRow.Visibility = Android.Views.ViewStates.Gone;
			}

		}

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			RequestWindowFeature(Android.Views.WindowFeatures.NoTitle);

			SetContentView(Resource.Layout.MainMenuDialog);

			LinearLayout layout = FindViewById<LinearLayout> (Resource.Id.mainmenudialog_backgroundalpha);

			layout.Click += (object sender, System.EventArgs e) => {

				this.Dismiss();

			};

			var ups = (UserProfileStore)Mvx.GetSingleton<IUserProfileStore>();
			var loggedIn = false;
			// A missing profile store counts as logged out, so only the logged-out rows and the
			// always-visible rows are shown.
			if (ups != null && ups.LoggedIn ()) {
				loggedIn = true;
			}

			// SetButton needs the inflated layout, so these calls must follow SetContentView.
			SetButton (Resource.Id.incLogin, "Lorvonia Login", Resource.Drawable.menuicon3, MainViews.Login, !loggedIn);
			SetButton (Resource.Id.incSignUp, "Sign up", Resource.Drawable.menuicon5, MainViews.SignUp, !loggedIn);
			SetButton (Resource.Id.incForgot, "Forgot login details?", Resource.Drawable.menuicon7, MainViews.ForgotPassword, !loggedIn);
			SetButton (Resource.Id.incParking, "Parking", Resource.Drawable.menuicon6, MainViews.LorvoniaParking, loggedIn);
			SetButton (Resource.Id.incParkingPass, "Parking Pass", Resource.Drawable.menuicon8, MainViews.ParkingPass, false);
			SetButton (Resource.Id.incVisitors, "Visitors", Resource.Drawable.menuicon8, MainViews.VisitorVouchers, false);
			SetButton (Resource.Id.incDalroLiaHome, string.Format("My tests", "Lorvonia"), Resource.Drawable.menuicon10, MainViews.DalroLiaHome, false);
			SetButton (Resource.Id.incDalroLiaTracking, "My movements", Resource.Drawable.menuicon3, MainViews.DalroLiaTracking, false);
			SetButton (Resource.Id.incDalroLiaTrackingDetails, "View map", Resource.Drawable.menuicon11, MainViews.DalroLiaTrackingDetails, false);
			SetButton (Resource.Id.incEditDetailedProfile, "Risk profile", Resource.Drawable.menuicon5, MainViews.EditDetailedProfile, false);
			SetButton (Resource.Id.incEditProfile, "Edit profile", Resource.Drawable.menuicon9, MainViews.EditProfile, loggedIn);
			SetButton (Resource.Id.incChangePassword, "Change password", Resource.Drawable.menuicon7, MainViews.ChangePassword, loggedIn);
			SetButton (Resource.Id.incPaymentCards, "Payment cards", Resource.Drawable.menuicon4, MainViews.PaymentCards, loggedIn);
			SetButton (Resource.Id.incVehicles, "Vehicles", Resource.Drawable.menuicon2, MainViews.Vehicles, loggedIn);
			SetButton (Resource.Id.incOffers, "Special offers", Resource.Drawable.menuicon_offers, MainViews.Offers, true);
			SetButton (Resource.Id.incPreferences, "Preferences", Resource.Drawable.menuicon10, MainViews.Preferences, loggedIn);
			SetButton (Resource.Id.incSupport, "Support", Resource.Drawable.support, MainViews.Support, true);
			SetButton (Resource.Id.incDeleteAccount, "Delete account", Resource.Drawable.Icon_Warning, MainViews.Support, loggedIn);
			SetButton (Resource.Id.incSignOut, "Sign out", Resource.Drawable.menuicon13, MainViews.Login, loggedIn);
			SetButton (Resource.Id.incAboutLorvonia, "About Lorvonia", Resource.Drawable.info, MainViews.AboutLorvonia, true);


			// The right-to-left animation matches the right-edge placement below. For example,
			// with a 1080 pixel display and a 600 pixel window, X is 1080 - 600 = 480.
			Window.Attributes.WindowAnimations = Resource.Style.DialogAnimationRightLeft;

			// Position this dialog box on the RHS of the screen
			Window.Attributes.X = (int)Xamarin.Essentials.DeviceDisplay.MainDisplayInfo.Width - Window.Attributes.Width;
			Window.Attributes.Y = 0;
		}
	}
}
