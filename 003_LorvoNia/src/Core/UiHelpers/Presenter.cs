/*
 * Switches the app between its main screens. LaunchView stores the calling view and a mode on the
 * presenter, maps a MainViews value to a view model type, and asks the MvvmCross view dispatcher
 * to show it. A few cases first write values into the shared user profile store. Signout and
 * LaunchMap both end in a LaunchView call, and LaunchMap first sets the store's generic web view
 * settings. GetBackgroundColourHex returns an empty string, and GetLocalDateTime returns the
 * device's local time.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Lorvonia.Core.Enums;
using Lorvonia.Core.Interfaces;
using LorvoNia.Common.DomainEntities.Parking;
using System;

namespace Lorvonia.Core.UiHelpers
{
    public class Presenter : IPresenter
    {

        public Presenter()
        {

        }

        /// <summary>
        /// Every LaunchView call sets these, so they describe the most recent navigation. When the
        /// caller omits them they go back to Undefined and -1.
        /// </summary>
        public MainViews CallingView { get; set; }
        public int Mode { get; set; }

        public void Signout()
        {
            // The store is fetched as a singleton and cast to the concrete UserProfileStore. The
            // cast throws InvalidCastException if a different implementation is registered.
            Services.UserProfileStore _upStore = (Services.UserProfileStore)Mvx.GetSingleton<Services.IUserProfileStore>();
            _upStore.SignOut();
            // Login is shown after the store signs out. No calling view is passed, so CallingView
            // and Mode reset to Undefined and -1.
            this.LaunchView(MainViews.Login, SlideMode.Normal);
        }

        public void LaunchView(
            MainViews mainView, 
            SlideMode slideMode = SlideMode.Normal, 
            MainViews callingView = MainViews.Undefined,
            int mode=-1)
        {
            this.CallingView = callingView;
            this.Mode = mode;
            var viewDispatcher = Mvx.Resolve<IMvxViewDispatcher>();

			// Fetched before the switch because the Offers case and the test cases write to it
			// before their view is shown.
			Services.UserProfileStore _upStore = (Services.UserProfileStore)Mvx.GetSingleton<Services.IUserProfileStore>();

			Type typeToLaunch = null;

            // Each case picks one view model type. A MainViews value with no case leaves
            // typeToLaunch null when the request is built.
            switch (mainView)
            {
                case MainViews.Login:
                    typeToLaunch = typeof(ViewModels.LoginViewModel);
                    break;
                case MainViews.SignUp:
                    typeToLaunch = typeof(ViewModels.SignUpViewModel);
                    break;
                case MainViews.PaymentCards:
                    typeToLaunch = typeof(ViewModels.PaymentCardsViewModel);
                    break;
                case MainViews.Vehicles:
                    typeToLaunch = typeof(ViewModels.VehiclesViewModel);
                    break;
                case MainViews.Preferences:
                    typeToLaunch = typeof(ViewModels.PreferencesViewModel);
                    break;
                case MainViews.Support:
                    typeToLaunch = typeof(ViewModels.SupportViewModel);
                    break;
                case MainViews.ForgotPassword:
                    typeToLaunch = typeof(ViewModels.ForgotLoginViewModel);
                    break;
                case MainViews.ChangePassword:
                    typeToLaunch = typeof(ViewModels.ChangePasswordViewModel);
                    break;
                case MainViews.EditProfile:
                    typeToLaunch = typeof(ViewModels.EditProfileViewModel);
                    break;
				case MainViews.EditDetailedProfile:
					typeToLaunch = typeof(ViewModels.EditDetailedProfileViewModel);
					break;
				case MainViews.LorvoniaParking:
                    typeToLaunch = typeof(ViewModels.LorvoniaParkingViewModel);
                    break;
                case MainViews.DalroLiaHome:
                    typeToLaunch = typeof(ViewModels.DalroLiaViewModel);
                    break;
                case MainViews.CovisureNewTest:
					typeToLaunch = typeof(ViewModels.DalroLiaNewTestViewModel);
					break;
                case MainViews.DalroLiaTracking:
                    typeToLaunch = typeof(ViewModels.DalroLiaTrackingViewModel);
                    break;
				case MainViews.DalroLiaTrackingDetails:
					typeToLaunch = typeof(ViewModels.DalroLiaTrackingDetailsViewModel);
					break;
				case MainViews.CreateParking:
                    typeToLaunch = typeof(ViewModels.CreateParkingViewModel);
                    break;
                case MainViews.FindParking:
                    typeToLaunch = typeof(ViewModels.FindParkingLocationViewModel);
                    break;
                case MainViews.AboutLorvonia:
					typeToLaunch = typeof(ViewModels.AboutLorvoniaViewModel);
                    break;
				case MainViews.FAQ:
					typeToLaunch = typeof(ViewModels.FAQViewModel);
					break;
				case MainViews.AppVersion:
					typeToLaunch = typeof(ViewModels.AppVersionViewModel);
					break;
				// Unlike GenericWeb, Offers needs no setup from the caller, because it fills in
				// the store's generic web view settings itself.
				case MainViews.Offers:
					// An empty local file means the page loads from its URL, and exiting it returns to
					// no particular view.
					_upStore.SetGenericWebView(genericWebViewTitle: "Special offers", genericWebViewBackButton: true, genericWebViewURL: "https://mobile.parkingvendor.example/Offers?clientid=4",
						genericWebViewLocalFilename: "", genericWebViewButtonTargetView: MainViews.Undefined);
					typeToLaunch = typeof(ViewModels.GenericWebViewModel);
					break;
				// GenericWeb shows whatever generic web view settings are already in the store, so
				// callers such as LaunchMap must set them first.
				case MainViews.GenericWeb:
					typeToLaunch = typeof(ViewModels.GenericWebViewModel);
                    break;
				case MainViews.Initialise:
                    typeToLaunch = typeof(ViewModels.InitialiseViewModel);
					break;
                case MainViews.PermitsList:
                    typeToLaunch = typeof(ViewModels.PermitsViewModel);
                    break;
                case MainViews.VisitorVouchers:
                    typeToLaunch = typeof(ViewModels.VisitorVouchersViewModel);
                    break;
				case MainViews.LocationDetails:
					typeToLaunch = typeof(ViewModels.LocationDetailsViewModel);
					break;
				case MainViews.LocationSearch:
					typeToLaunch = typeof(ViewModels.LocationSearchViewModel);
					break;
				case MainViews.MapSearch:
					typeToLaunch = typeof(ViewModels.MapSearchViewModel);
					break;
                // Both test kinds share one view model and differ only in the test type stored
                // beforehand. For example, SofiaTestNewTest stores DalroLiaTypes.Sofia as an int.
                case MainViews.SofiaTestNewTest:
                case MainViews.LyraTestNewTest:

				if (mainView == MainViews.SofiaTestNewTest)
				{
					_upStore.QukTest_TestType = (int)DalroLiaTypes.Sofia;
				}
				else
				{
                    _upStore.QukTest_TestType = (int)DalroLiaTypes.Lyra;
				}

                typeToLaunch = typeof(ViewModels.SofiaTestNewTestViewModel);
                   break;
                case MainViews.ParkingPass:
					typeToLaunch = typeof(ViewModels.ParkingPassViewModel);
					break;

				case MainViews.DalroLiaNewVaccination:
					typeToLaunch = typeof(ViewModels.DalroLiaNewVaccinationViewModel);
                    break;
                case MainViews.DalroLiaVaccinations:
                typeToLaunch = typeof(ViewModels.DalroLiaVaccinationsViewModel);
                    break;

			}

            // Only the view model type is passed. The other request fields are null, so no
            // parameters travel with it.
            var request = new MvxViewModelRequest(typeToLaunch, null, null, null);                
            
            viewDispatcher.ShowViewModel(request);

        }

		/// <summary>
		/// Opens the map page for the point in the shared web view, as Offers opens its page.
		/// </summary>
		public void LaunchMap(double latitude, double longitude)
		{
			// The point goes into the query as latitude,longitude, formatted with the invariant
			// culture. So 51.5 and -0.12 become "51.5,-0.12" even on a device whose locale uses a
			// decimal comma.
			Services.UserProfileStore _upStore = (Services.UserProfileStore)Mvx.GetSingleton<Services.IUserProfileStore>();
			_upStore.SetGenericWebView(genericWebViewTitle: "Map", genericWebViewBackButton: true,
				genericWebViewURL: string.Format(System.Globalization.CultureInfo.InvariantCulture, "https://maps.google.com/maps?q={0},{1}", latitude, longitude),
				genericWebViewLocalFilename: "", genericWebViewButtonTargetView: MainViews.Undefined);
			// The page slides in from the right, and LocationDetails is recorded as the calling
			// view.
			this.LaunchView(MainViews.GenericWeb, SlideMode.FromRight, MainViews.LocationDetails);
		}

		public string GetBackgroundColourHex()
		{
			return ("");
		}

		/// <summary>
		/// Returns the device's local clock time, not UTC.
		/// </summary>
		public DateTime GetLocalDateTime()
		{
			return (DateTime.Now);
		}

    }

}
