/*
 * Backs a find-parking screen that lists parking locations and looks up one location by the code
 * the user types. The constructor seeds the list with a single loading-message row, and two
 * loaders later clear and refill that same collection from parking service results, either the
 * nearest locations to a position or every active location with distances worked out locally. The
 * Go command checks the entered code, runs a background step that loads the user's vehicles and
 * payment cards before fetching the location details, and on success stores those details in the
 * profile store and opens the create-parking view. Failures at every stage end in an error alert
 * built from the result message.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.API;
using Lorvonia.Core.Enums;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Services;
using Lorvonia.Core.UiHelpers;
using Task = System.Threading.Tasks.Task;

namespace Lorvonia.Core.ViewModels
{
    public class FindParkingLocationViewModel : MvxViewModel
    {

        private string _locationCode;
        private IMvxCommand _goCommand;
        private readonly IUserProfileStore _userProfileStore;
        private readonly IParkingService _parkingService;
        private ObservableCollection<ParkingLocationBasic> _parkingLocations;
        private ParkingGetNearestLocationsResult _parkingGetNearestLocationsResult;
        private ParkingGetActiveLocationsResult _parkingGetActiveLocationsResult;
        private ParkingGetLocationDetailsResult _parkingGetLocationDetailsResult;


        public FindParkingLocationViewModel(IParkingService parkingService, IUserProfileStore userProfileStore)
        {
            _userProfileStore = userProfileStore;
            _parkingService = parkingService;


            // The field is still null here, so a new collection is created; the placeholder row
            // shows the loading message until one of the loaders clears the list.
            _parkingLocations = _parkingLocations ?? new ObservableCollection<ParkingLocationBasic>();
            _parkingLocations.Clear();
            _parkingLocations.Add(new ParkingLocationBasic()
            {ParkingLocationId = -1, ParkingLocationLatitude = 51.538549, ParkingLocationLongitude = -0.128680, ParkingLocationCode = "INFO",ParkingLocationName = "Loading location list ...",ParkingRatesDescription = "", Distance = -1, PercentageOccupancy = -9999});

        }

        public void LoadNearestParkingLocations(double latitude, double longitude)
        {
            // Both loaders share this one collection instance and clear it first, so a failed or
            // empty result leaves the list empty, with the placeholder gone too.
            _parkingLocations = _parkingLocations ?? new ObservableCollection<ParkingLocationBasic>();
            _parkingLocations.Clear();

            // Ensures an object exists so the catch block below has somewhere to record a failure.
            _parkingGetNearestLocationsResult = _parkingGetNearestLocationsResult ?? new ParkingGetNearestLocationsResult();

            try
            {
                _parkingGetNearestLocationsResult = _parkingService.GetNearestLocations(latitude, longitude,4);

            }
            catch (Exception ex)
            {
                // On an exception the existing result object is marked failed, so the block below
                // adds no rows.
                _parkingGetNearestLocationsResult.Success = false;
                _parkingGetNearestLocationsResult.Result = ex.Message;
            }

            // Rows are added only when the call succeeded and the service returned a non-empty
            // list; each row copies the service fields, including distance and occupancy.
            if (_parkingGetNearestLocationsResult.Success)
            {
                if (_parkingGetNearestLocationsResult.NearestLocations.ConcisedLocationDetails != null)
                {
                    if (_parkingGetNearestLocationsResult.NearestLocations.ConcisedLocationDetails.Count > 0)
                    {
                        foreach (var concisedLocationDetailse in _parkingGetNearestLocationsResult.NearestLocations.ConcisedLocationDetails)
                        {
                            _parkingLocations.Add(new ParkingLocationBasic() { ParkingLocationId = concisedLocationDetailse.LocationId,
                                ParkingLocationLatitude = concisedLocationDetailse.Latitude,
                                ParkingLocationLongitude = concisedLocationDetailse.Longitude,
                                ParkingLocationCode = concisedLocationDetailse.Reference,
                                ParkingLocationName = concisedLocationDetailse.Name,
                                ParkingRatesDescription = concisedLocationDetailse.RatesDescription,
                                Distance = concisedLocationDetailse.Distance,
                                PercentageOccupancy = concisedLocationDetailse.Occupancy});
                        }
                    }
                }
            }

            // Assigning through the property raises PropertyChanged even though the instance is
            // unchanged, which is what makes bound views refresh.
            ParkingLocations = _parkingLocations;

        }

        public void LoadAllActiveParkingLocations(double latitude, double longitude, bool forceReload)
        {
            _parkingLocations = _parkingLocations ?? new ObservableCollection<ParkingLocationBasic>();
            _parkingLocations.Clear();

            _parkingGetActiveLocationsResult = _parkingGetActiveLocationsResult ?? new ParkingGetActiveLocationsResult();

            // When forceReload is false no service call is made: the result kept from the last
            // forced load is reused and only the distances are recomputed for the new position. On
            // a first call without a reload, the freshly constructed result's Success value
            // decides whether anything is added.
            if (forceReload)
            {
                try
                {
                    _parkingGetActiveLocationsResult = _parkingService.GetActiveLocations(Data.Constants.ClientId);

                }
                catch (Exception ex)
                {
                    _parkingGetActiveLocationsResult.Success = false;
                    _parkingGetActiveLocationsResult.Result = ex.Message;
                }
            }

            if (_parkingGetActiveLocationsResult.Success)
            {
                if (_parkingGetActiveLocationsResult.ActiveLocations.ConcisedLocationDetails != null)
                {
                    if (_parkingGetActiveLocationsResult.ActiveLocations.ConcisedLocationDetails.Count > 0)
                    {

                        double distance = 0;

                        foreach (var concisedLocationDetailse in _parkingGetActiveLocationsResult.ActiveLocations.ConcisedLocationDetails)
                        {

                            // A zero latitude or longitude is treated as no position. For example,
                            // latitude 51.5 with longitude 0 falls back to the service's own
                            // Distance, while any two non-zero values get a locally computed
                            // distance with unit 'm'.
                            if (latitude != 0 && longitude != 0)
                            {
                                distance = Maps.DistanceBetweenPoints(latitude, longitude, concisedLocationDetailse.Latitude, concisedLocationDetailse.Longitude, 'm');
                            }
                            else
                            {
                                distance = concisedLocationDetailse.Distance;
                            }


                            // Rows from this loader leave PercentageOccupancy unset, unlike rows
                            // from the nearest-locations loader.
                            _parkingLocations.Add(new ParkingLocationBasic()
                            {
                                ParkingLocationId = concisedLocationDetailse.LocationId,
                                ParkingLocationLatitude = concisedLocationDetailse.Latitude,
                                ParkingLocationLongitude = concisedLocationDetailse.Longitude,
                                ParkingLocationCode = concisedLocationDetailse.Reference,
                                ParkingLocationName = concisedLocationDetailse.Name,
                                ParkingRatesDescription = concisedLocationDetailse.RatesDescription,
                                Distance = distance
                            });
                        }
                    }
                }
            }

            ParkingLocations = _parkingLocations;

        }

        public ObservableCollection<ParkingLocationBasic> ParkingLocations
        {
            get { return _parkingLocations; }
            set
            {
                _parkingLocations = value;
                RaisePropertyChanged(() => ParkingLocations);
            }
        }

        public string LocationCode
        {
            get { return _locationCode; }
            set
            {
                _locationCode = value;
                RaisePropertyChanged(() => LocationCode);
            }
        }


        public IMvxCommand GoCommand
        {
            get
            {
                // Built on first access and reused afterwards, like the other commands.
                _goCommand = _goCommand ?? new MvxCommand(GoCommandClick);
                return _goCommand;
            }
        }

        private async void GoCommandClick()
        {

            // An empty or null code stops here with an alert, before any busy indicator or service
            // call.
            if (string.IsNullOrEmpty(_locationCode))
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder() {Title = "Find parking", Message = "Please provide a location code", AlertType = AlertTypes.Error}, null);
                return;
            }

            // A four-character code gets a leading zero, e.g. "1234" becomes "01234". Setting the
            // property raises change notification so the input shows the padded code; the field
            // assignment that follows stores the same value.
            if (_locationCode.Length == 4)
            {
                LocationCode = "0" + _locationCode;
                _locationCode = LocationCode;
            }

            // Ensures an object exists for the early-exit and catch paths in GoCommandAsync to
            // write into.
            _parkingGetLocationDetailsResult = _parkingGetLocationDetailsResult ?? new ParkingGetLocationDetailsResult();
            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Loading ... Please wait");
            // Awaiting the background task guarantees the result field is final before Success is
            // checked.
            await Task.Factory.StartNew(() => { GoCommandAsync(); });

            Mvx.Resolve<IBusyIndicator>().HideBusy();

            if (_parkingGetLocationDetailsResult.Success)
            {
                // Replaces any earlier requested session with one carrying only the fetched
                // location details, which the create-parking view is launched to use next.
                _userProfileStore.RequestedParkingSessionDetails = new RequestedParkingSession()
                {
                    LocationDetails = _parkingGetLocationDetailsResult.LocationDetails
                };

                Mvx.Resolve<IPresenter>().LaunchView(MainViews.CreateParking, SlideMode.FromRight, MainViews.FindParking, -1);

            }
            else
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder() { Title = "Find parking", Message = _parkingGetLocationDetailsResult.Result, AlertType = AlertTypes.Error}, null);

            }

        }


        private void GoCommandAsync()
        {
            try
            {
                // A non-empty string from LoadVehicles is treated as an error message and ends the
                // step before cards or location details are loaded. The order is vehicles, then
                // payment cards, then location details.
                var vehicles = _userProfileStore.LoadVehicles();
                if (!string.IsNullOrEmpty(vehicles))
                {
                    _parkingGetLocationDetailsResult.Success = false;
                    _parkingGetLocationDetailsResult.Result = vehicles;
                    return;
                }

                var paymentCards = _userProfileStore.LoadPaymentCards();
                if (!string.IsNullOrEmpty(paymentCards))
                {
                    _parkingGetLocationDetailsResult.Success = false;
                    _parkingGetLocationDetailsResult.Result = paymentCards;
                    return;
                }

                // Reached only when both loads returned a null or empty string; the service's
                // result object then replaces the field.
                _parkingGetLocationDetailsResult = _parkingService.GetLocationDetails(_locationCode);

            }
            catch (Exception ex)
            {
                // An exception from any of the three steps becomes the message shown in the error
                // alert.
                _parkingGetLocationDetailsResult.Success = false;
                _parkingGetLocationDetailsResult.Result = ex.Message;
            }

        }


    }
}
