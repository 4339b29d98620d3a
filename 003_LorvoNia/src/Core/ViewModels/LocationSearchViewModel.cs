/*
 * Lets the user pick a parking location from the active locations in the shared user profile
 * store, by browsing or by typing a code or name, then loads that location before creating a
 * parking session. GetActiveLocations orders the stored locations and FilterLocations narrows that
 * order into the bound ParkingLocations list. GoCreateParking loads vehicles, payment cards and
 * location details on a background task behind a busy indicator, then either stores the details
 * and navigates or shows an error alert. Placeholder rows with negative ids fill the list while
 * loading or when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.API;
using Lorvonia.Core.Enums;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Services;
using Lorvonia.Core.UiHelpers;
using LorvoNia.Common.DomainEntities.Parking;





namespace Lorvonia.Core.ViewModels
{
    public class LocationSearchViewModel : MvxViewModel
    {
        #region property backers

        private string _locationCode;
        private string _locationName;

        #endregion


        private IMvxCommand _goCommand;

        private readonly IUserProfileStore _userProfileStore;
        private readonly IParkingService _parkingService;


        /// <summary>
        /// Active locations in their current sort order. Null until GetActiveLocations has run, and
        /// FilterLocations does nothing while it is null or empty.
        /// </summary>
        private List<ConcisedLocationDetails> _fullOrderedParkingLocationsList;
        /// <summary>
        /// Bound list shown to the user. It is cleared and refilled in place rather than replaced,
        /// so bindings to this collection keep receiving changes.
        /// </summary>
        private ObservableCollection<ParkingLocationBasic> _parkingLocations;


        /// <summary>
        /// Outcome of the last lookup, written by GoCreateParkingAsync on the background task and
        /// read by GoCreateParking after the await.
        /// </summary>
        private ParkingGetLocationDetailsResult _parkingGetLocationDetailsResult;

        

        public LocationSearchViewModel(IParkingService parkingService, IUserProfileStore userProfileStore)
        {
            _userProfileStore = userProfileStore;
            _parkingService = parkingService;

            // A single placeholder row with id -1 is shown until GetActiveLocations replaces the
            // contents.
            _parkingLocations = _parkingLocations ?? new ObservableCollection<ParkingLocationBasic>();
            _parkingLocations.Clear();
            _parkingLocations.Add(new ParkingLocationBasic
            {
                ParkingLocationId = -1,
                ParkingLocationLatitude = 51.538549,
                ParkingLocationLongitude = -0.128680,
                ParkingLocationCode = "INFO",
                ParkingLocationName = "Loading location list ...",
                ParkingRatesDescription = "",
                Distance = -1,
                PercentageOccupancy = -9999
            });

        }


        public void GetActiveLocations(double latitude, double longitude)
        {
            // With no active locations in the store the method exits, leaving the loading
            // placeholder in place.
            if (_userProfileStore.ActiveLocations == null || _userProfileStore.ActiveLocations.Count <= 0) return;

            // Distances are recomputed only when both coordinates are non-zero. If both are zero
            // but an earlier call already stored distances, those are reused for ordering; any
            // other case sorts by reference.
            if (latitude != 0 && longitude != 0)
            {
                _userProfileStore.ActiveLocationsDistancesUpdated = true;
                foreach (var l in _userProfileStore.ActiveLocations)
                {
                    // Distance is computed with the unit character 'm' and written onto the shared
                    // location object in the store, not onto a copy made here.
                    l.Distance = Maps.DistanceBetweenPoints(latitude, longitude, l.Latitude, l.Longitude, 'm');
                }
                _fullOrderedParkingLocationsList = _userProfileStore.ActiveLocations.OrderBy(x => x.Distance).ToList();
            }
            else if (latitude == 0 && longitude == 0 && _userProfileStore.ActiveLocationsDistancesUpdated)
            {
                _fullOrderedParkingLocationsList = _userProfileStore.ActiveLocations.OrderBy(x => x.Distance).ToList();
            }
            else 
            {
                _fullOrderedParkingLocationsList = _userProfileStore.ActiveLocations.OrderBy(x => x.Reference).ToList();
            }
            

            _parkingLocations.Clear();
            // Only the first 50 entries are copied. FilterLocations, called next, clears and
            // rebuilds the list using the current search text.
            foreach (var l in _fullOrderedParkingLocationsList.Take(50))
            {
                _parkingLocations.Add(new ParkingLocationBasic
                {
                    ParkingLocationId = l.LocationId,
                    ParkingLocationLatitude = l.Latitude,
                    ParkingLocationLongitude = l.Longitude,
                    ParkingLocationCode = l.Reference,
                    ParkingLocationName = l.Name,
                    ParkingRatesDescription = l.RatesDescription,
                    Distance = l.Distance,
                    PercentageOccupancy = l.Occupancy
                });
            }

            FilterLocations();
        }

        public void FilterLocations()
        {
            if (_fullOrderedParkingLocationsList == null || _fullOrderedParkingLocationsList.Count <= 0) return;


            var searchLocationCode = "";
            var searchLocationName = "";

            // Search text counts only when longer than three characters, e.g. a code of "123" is
            // ignored and the full list shows, while "1234" filters.
            if (_locationCode != null && _locationCode.Length > 3)
            {
                searchLocationCode = _locationCode;
            }
            if (_locationName != null && _locationName.Length > 3)
            {
                // The name is lowercased on both sides, so name matching ignores case; the code
                // match below compares as typed.
                searchLocationName = _locationName.ToLower();
            }

            _parkingLocations.Clear();

            // With no usable search text the list shows the first 50 ordered entries, the same cap
            // GetActiveLocations uses.
            if (searchLocationCode == "" && searchLocationName == "")
            {
                foreach (var l in _fullOrderedParkingLocationsList.Take(50))
                {
                    _parkingLocations.Add(new ParkingLocationBasic
                    {
                        ParkingLocationId = l.LocationId,
                        ParkingLocationLatitude = l.Latitude,
                        ParkingLocationLongitude = l.Longitude,
                        ParkingLocationCode = l.Reference,
                        ParkingLocationName = l.Name,
                        ParkingRatesDescription = l.RatesDescription,
                        Distance = l.Distance,
                        PercentageOccupancy = l.Occupancy
                    });
                }
            }
            else
            {
                // An empty search string matches every entry through Contains, so supplying only a
                // name filters by name alone and vice versa. A null Name is treated as empty.
                // Filtered results are not capped at 50.
                var filterList = _fullOrderedParkingLocationsList.Where(a => a.Reference.Contains(searchLocationCode) && (a.Name ?? String.Empty).ToLower().Contains(searchLocationName));
                foreach (var l in filterList)
                {
                    _parkingLocations.Add(new ParkingLocationBasic
                    {
                        ParkingLocationId = l.LocationId,
                        ParkingLocationLatitude = l.Latitude,
                        ParkingLocationLongitude = l.Longitude,
                        ParkingLocationCode = l.Reference,
                        ParkingLocationName = l.Name,
                        ParkingRatesDescription = l.RatesDescription,
                        Distance = l.Distance,
                        PercentageOccupancy = l.Occupancy
                    });
                }
                // A single row with id -9999 tells the user nothing matched, instead of leaving
                // the list empty.
                if (_parkingLocations.Count == 0)
                {
                    _parkingLocations.Add(new ParkingLocationBasic
                    {
                        ParkingLocationId = -9999,
                        ParkingLocationLatitude = 0.0,
                        ParkingLocationLongitude = 0.0,
                        ParkingLocationCode = "",
                        ParkingLocationName = "No matching locations",
                        ParkingRatesDescription = "",
                        Distance = -9999,
                        PercentageOccupancy = -9999
                    });
                }
            }
        }



        public ObservableCollection<ParkingLocationBasic> ParkingLocations
        {
            get
            {
                return _parkingLocations;
            }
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

        public string LocationName
        {
            get { return _locationName; }
            set
            {
                _locationName = value;
                RaisePropertyChanged(() => LocationName);
            }
        }



        public IMvxCommand GoCommand
        {
            get { return _goCommand = _goCommand ?? new MvxCommand(GoCommandClick); ; }
        }

        private void GoCommandClick()
        {
            GoCreateParking(_locationCode);
        }




        /// <summary>
        /// Being async void, control returns to the caller at the first await; the outcome shows
        /// only through navigation or the alert.
        /// </summary>
        public async void GoCreateParking(string locationCode)
        {
            // An empty code clears both search fields and shows the unfiltered list instead of
            // looking anything up.
            if (string.IsNullOrEmpty(locationCode))
            {
                LocationCode = "";
                LocationName = "";
                FilterLocations();
                return;
            }
            // A four-character code gets one leading zero, e.g. "1234" becomes "01234"; codes of
            // any other length pass unchanged.
            if (locationCode.Length == 4) locationCode = '0' + locationCode;

            // The result object must exist before the background task starts, because its early
            // exits write failure details into it.
            _parkingGetLocationDetailsResult = _parkingGetLocationDetailsResult ?? new ParkingGetLocationDetailsResult();

            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Loading ... Please wait");
            // The busy indicator stays up for the whole background load and is hidden only after
            // it finishes.
            await Task.Factory.StartNew(() => GoCreateParkingAsync(locationCode));
            Mvx.Resolve<IBusyIndicator>().HideBusy();

            // On success the location details go into the store for the create-parking view, which
            // is launched with LocationSearch passed as its third argument.
            if (_parkingGetLocationDetailsResult.Success)
            {
                _userProfileStore.RequestedParkingSessionDetails = new RequestedParkingSession { LocationDetails = _parkingGetLocationDetailsResult.LocationDetails };
                Mvx.Resolve<IPresenter>().LaunchView(MainViews.CreateParking, SlideMode.FromRight, MainViews.LocationSearch, -1);
            }
            else
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder
                {
                    Title = "Location search",
                    Message = _parkingGetLocationDetailsResult.Result,
                    AlertType = AlertTypes.Error
                });
            }

        }

        /// <summary>
        /// Runs off the main thread. Vehicles, then payment cards, are loaded first; each returns a
        /// non-empty message on failure, which ends the sequence before the location lookup. Only
        /// when both succeed is the result replaced by GetLocationDetails. Any exception becomes a
        /// failed result carrying its message.
        /// </summary>
        private void GoCreateParkingAsync(string locationCode)
        {
            try
            {
                var checkResult = _userProfileStore.LoadVehicles();
                if (!string.IsNullOrEmpty(checkResult))
                {
                    _parkingGetLocationDetailsResult.Success = false;
                    _parkingGetLocationDetailsResult.Result = checkResult;
                    return;
                }
                checkResult = _userProfileStore.LoadPaymentCards();
                if (!string.IsNullOrEmpty(checkResult))
                {
                    _parkingGetLocationDetailsResult.Success = false;
                    _parkingGetLocationDetailsResult.Result = checkResult;
                    return;
                }
                _parkingGetLocationDetailsResult = _parkingService.GetLocationDetails(locationCode);
            }
            catch (Exception ex)
            {
                _parkingGetLocationDetailsResult.Success = false;
                _parkingGetLocationDetailsResult.Result = ex.Message;
                return;
            }
        }





    }
}
