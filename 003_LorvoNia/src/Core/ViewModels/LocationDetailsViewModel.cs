/*
 * Exposes the parking session already chosen and held in the shared user profile store, plus a
 * command that opens the platform map at that session's address coordinates. Nothing is copied
 * into the view model, so each call reads the store as it is at that moment.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.Enums;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Services;
using Lorvonia.Core.UiHelpers;

namespace Lorvonia.Core.ViewModels
{
    public class LocationDetailsViewModel : MvxViewModel, ICacheableViewModel
    {
        #region Commands

        private IMvxCommand _openInMapsButtonCommand;

        #endregion


        private readonly IUserProfileStore _userProfileStore;

        public LocationDetailsViewModel(IUserProfileStore userProfileStore)
        {
            _userProfileStore = userProfileStore;
        }

        public RequestedParkingSession GetRequestedParkingSession()
        {
            return _userProfileStore.RequestedParkingSessionDetails;
        }


        public IMvxCommand OpenInMapsButtonCommand
        {
            // Created on first access and reused afterwards, so every binding gets the same
            // command instance.
            get { return _openInMapsButtonCommand = _openInMapsButtonCommand ?? new MvxCommand(OpenInMapsButtonClicked); ; }
        }

        private void OpenInMapsButtonClicked()
        {
            var rps = _userProfileStore.RequestedParkingSessionDetails;
            Mvx.Resolve<IPresenter>().LaunchMap(rps.LocationDetails.Address.Latitude, rps.LocationDetails.Address.Longitude);
        }


    }
}
