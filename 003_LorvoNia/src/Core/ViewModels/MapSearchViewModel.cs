/*
 * Collects a place chosen through map search and hands it back to whoever opened the search. The
 * constructor resets the search description and coordinates in the shared user profile store to
 * empty and zero, and the view fills Description, Latitude and Longitude directly. The done
 * command checks that a place was found, leaves this view, then passes the choice to any callback
 * registered in the store.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.Enums;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Services;
using Lorvonia.Core.UiHelpers;

namespace Lorvonia.Core.ViewModels
{
    public class MapSearchViewModel : MvxViewModel
    {
        #region Commands

        private IMvxCommand _doneButtonCommand;

        #endregion

        private readonly IUserProfileStore _userProfileStore;

        private string _description;
        private double _latitude;
        private double _longitude;


        public MapSearchViewModel(IUserProfileStore userProfileStore)
        {
            _userProfileStore = userProfileStore;
            _description = "";
            _latitude = 0;
            _longitude = 0;

            _userProfileStore.MapSearchDescription = _description;
            _userProfileStore.MapSearchLatitude = _latitude;
            _userProfileStore.MapSearchLongitude = _longitude;
        }


        public double Latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        public double Longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
            } 
        }


        public IMvxCommand DoneButtonCommand
        {
            get { return _doneButtonCommand = _doneButtonCommand ?? new MvxCommand(DoneButtonClicked); ; }
        }

        private void DoneButtonClicked()
        {
            // An empty description or a latitude of exactly zero counts as no search done yet; the
            // user is asked to search and nothing else happens.
            if (_description == "" || _latitude == 0)
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder
                {
                    Title = "Location search",
                    Message = "Please use the search to find a location.",
                    AlertType = AlertTypes.Error
                });
                return;
            }

            // Navigation goes to the stored return view when one is set, otherwise this view
            // closes itself. The callback runs only after navigation has been requested.
            if (_userProfileStore.MapSearchReturnView != MainViews.Undefined)
            {
                Mvx.Resolve<IPresenter>().LaunchView(_userProfileStore.MapSearchReturnView, SlideMode.FromRight, MainViews.Undefined, -1);
            }
            else
            {
                this.Close(this);
            }

            if (_userProfileStore.MapCallBack != null)
            {
                _userProfileStore.MapCallBack(this, new MapSearchResult { Description = _description, Latitude = _latitude, Longitude = _longitude });
            }
        }




    }
}
