/*
 * Lists a user's stored test sessions and opens a matching result web page when one is picked.
 * Everything reads from or writes to the injected profile store: the session list comes from it,
 * and each result page is configured in it by SetGenericWebView before the presenter launches the
 * GenericWeb view. The presenter is resolved through Mvx at the moment of each navigation.
 * Commands are created on first access and then reused, so bindings always get the same instance.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.Enums;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Services;
using Lorvonia.Core.UiHelpers;

namespace Lorvonia.Core.ViewModels
{
    /// <summary>
    /// Binds the session list, session taps and tracking navigation to the view; the profile store
    /// is its only field-held dependency.
    /// </summary>
    public class DalroLiaViewModel : MvxViewModel, ICacheableViewModel, IRemove
    {
        private IMvxCommand _dalroliaRecordTestCommand;
        private IMvxCommand _dalroliaTrackingCommand;
        private IMvxCommand _quicktestSessionsCommand;

        private readonly IUserProfileStore _userProfileStore;

        public DalroLiaViewModel(IUserProfileStore userProfileStore)
        {
            _userProfileStore = userProfileStore;
        }

        /// <summary>
        /// Each get filters the store's current ParkingSessions and wraps the result in a new
        /// ObservableCollection. Adding to or removing from the returned collection therefore does
        /// not change the store.
        /// </summary>
        public ObservableCollection<ParkingSessionBasic> DalroliaSessions
        {
            get
            {
                // The filter runs through Where, so an empty store gives an empty collection. For
                // example, sessions with Quantity 3 and 12 of the right type yield a one-item list
                // holding the Quantity 3 session.
                var sessions = _userProfileStore.ParkingSessions;
                // Only test sessions (product type 5) whose Quantity lies in 0 to 10 inclusive are
                // listed; Quantity also selects the result page in DalroliaSessionsClick.
                var filteredSessions = sessions.Where(p => p.ProductTypeId == (int)ProductTypes.Medisynq && p.Quantity >= 0 && p.Quantity <= 10);

                return new ObservableCollection<ParkingSessionBasic>(filteredSessions);
            }
            // The value is stored whole, without filtering, so the store may hold sessions this
            // property never shows. The change notification makes bindings read the getter again,
            // which filters anew.
            set
            {
                _userProfileStore.ParkingSessions = value;
                RaisePropertyChanged(() => DalroliaSessions);
            }
        }

        public IMvxCommand DalroliaSessionsCommand
        {
            // Uses ?? so only one MvxCommand is ever built for this property. The command passes
            // the tapped session to DalroliaSessionsClick.
            get { return _quicktestSessionsCommand = _quicktestSessionsCommand ?? new MvxCommand<ParkingSessionBasic>(DalroliaSessionsClick); }
        }

        /// <summary>
        /// Picks a page by the session's Quantity, cast against DalroLiaRatesEnum. A Quantity
        /// matching no case, or a ProductTypeId other than 5, does nothing. A null argument throws
        /// at the first property access.
        /// </summary>
        public void DalroliaSessionsClick(ParkingSessionBasic selectedParkingSessionBasic)
        {
            if (selectedParkingSessionBasic.ProductTypeId == 5)
            {
                // Every case runs the same two steps with a different title and page: store the
                // page settings, then launch GenericWeb from the right. The settings must be
                // stored first so they are in place when the view opens. Only the title and page
                // differ between cases; the remaining arguments are the same in every case.
                switch (selectedParkingSessionBasic.Quantity)
                {
                    case (int)DalroLiaRatesEnum.Covisure_Invalid:
                        _userProfileStore.SetGenericWebView("Covisure Invalid result", true, "https://mobile.parking-app.example/app/dalrolia/invalid_result.htm", "", "", 0, "", MainViews.Undefined);
                        Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromRight, MainViews.Undefined);
                        break;

                    case (int)DalroLiaRatesEnum.Covisure_Negative:
                        _userProfileStore.SetGenericWebView("Covisure Negative result", true, "https://mobile.parking-app.example/app/dalrolia/negative_result.htm", "", "", 0, "", MainViews.Undefined);
                        Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromRight, MainViews.Undefined);
                        break;

                    case (int)DalroLiaRatesEnum.Covisure_Positive_lgG:
                        _userProfileStore.SetGenericWebView("Covisure Positive result IgG", true, "https://mobile.parking-app.example/app/dalrolia/postive_result_igg.htm", "", "", 0, "", MainViews.Undefined);
                        Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromRight, MainViews.Undefined);
                        break;

                    case (int)DalroLiaRatesEnum.Covisure_Positive_lgG_lgM:
                        _userProfileStore.SetGenericWebView("Covisure Positive result IgG IgM", true, "https://mobile.parking-app.example/app/dalrolia/postive_result_igg_igm.htm", "", "", 0, "", MainViews.Undefined);
                        Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromRight, MainViews.Undefined);
                        break;

                    case (int)DalroLiaRatesEnum.Covisure_Positive_lgM:
                        _userProfileStore.SetGenericWebView("Covisure Positive result IgM", true, "https://mobile.parking-app.example/app/dalrolia/postive_result_igm.htm", "", "", 0, "", MainViews.Undefined);
                        Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromRight, MainViews.Undefined);
                        break;

                    case (int)DalroLiaRatesEnum.Sofia_Invalid:
                        _userProfileStore.SetGenericWebView("Sofia Invalid result", true, "https://mobile.parking-app.example/app/dalrolia/sofia_invalid_result.htm", "", "", 0, "", MainViews.Undefined);
                        Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromRight, MainViews.Undefined);
                        break;

                    case (int)DalroLiaRatesEnum.Sofia_Negative:
                        _userProfileStore.SetGenericWebView("Sofia Negative result", true, "https://mobile.parking-app.example/app/dalrolia/sofia_negative_result.htm", "", "", 0, "", MainViews.Undefined);
                        Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromRight, MainViews.Undefined);
                        break;

                    case (int)DalroLiaRatesEnum.Sofia_Positive:
                        _userProfileStore.SetGenericWebView("Sofia Positive result", true, "https://mobile.parking-app.example/app/dalrolia/sofia_postive_result.htm", "", "", 0, "", MainViews.Undefined);
                        Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromRight, MainViews.Undefined);
                        break;

                    case (int)DalroLiaRatesEnum.Lyra_Invalid:
                        _userProfileStore.SetGenericWebView("Lyra Invalid result", true, "https://mobile.parking-app.example/app/dalrolia/lyra_invalid_result.htm", "", "", 0, "", MainViews.Undefined);
                        Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromRight, MainViews.Undefined);
                        break;

                    case (int)DalroLiaRatesEnum.Lyra_Negative:
                        _userProfileStore.SetGenericWebView("Lyra Negative result", true, "https://mobile.parking-app.example/app/dalrolia/lyra_negative_result.htm", "", "", 0, "", MainViews.Undefined);
                        Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromRight, MainViews.Undefined);
                        break;

                    case (int)DalroLiaRatesEnum.Lyra_Positive:
                        _userProfileStore.SetGenericWebView("Lyra Positive result", true, "https://mobile.parking-app.example/app/dalrolia/lyra_postive_result.htm", "", "", 0, "", MainViews.Undefined);
                        Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromRight, MainViews.Undefined);
                        break;
                }
            }
        }

        public IMvxCommand DalroLiaRecordTestCommand
        {
            // Built once on first read and reused after that, like the other command properties.
            get { return _dalroliaRecordTestCommand = _dalroliaRecordTestCommand ?? new MvxCommand(DalroliaRecordTest); }
        }

        public IMvxCommand DalroLiaTrackingCommand
        {
            // Created lazily and then cached. Executing it runs DalroliaTracking.
            get { return _dalroliaTrackingCommand = _dalroliaTrackingCommand ?? new MvxCommand(DalroliaTracking); }
        }


        /// <summary>
        /// Bound to DalroLiaRecordTestCommand, so executing that command currently has no effect.
        /// </summary>
        private void DalroliaRecordTest()
        {
        }

        private void DalroliaTracking()
        {
            // DalroLiaHome is passed as the view to come back to from tracking.
            Mvx.Resolve<IPresenter>().LaunchView(MainViews.DalroLiaTracking, SlideMode.FromRight, MainViews.DalroLiaHome);
        }

        public ICommand RemoveCommand
        {
            get { return null; }
        }

        public ICommand SelectedCommand
        {
            get { return null; }
        }
    }
}
