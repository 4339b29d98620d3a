/*
 * Drives the app's start-up sequence behind one continue command. It loads remote configuration,
 * the parking locations list and their occupancy, then tries an automatic login with the user's
 * data unless an upgrade is forced, and finally closes itself and opens the next screen. Each
 * stage runs as a background task and reports back only through the shared isSuccess and error
 * fields, which Initialise checks after every await before moving on. The order matters: occupancy
 * is matched against the locations loaded just before it, and the upgrade flags set while loading
 * configuration decide whether login is tried and which view opens.
 */
namespace Lorvonia.Core.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Cirrious.CrossCore;
    using Cirrious.MvvmCross.ViewModels;
    using LorvoNia.Common.DomainEntities.Parking;
    using Lorvonia.Core.API;
    using Lorvonia.Core.Enums;
    using Lorvonia.Core.Interfaces;
    using Lorvonia.Core.Services;
    using Lorvonia.Core.UiHelpers;
    using Lorvonia.Core.Utilities;
    using Newtonsoft.Json;
    using ConcisedLocationDetails = LorvoNia.Common.DomainEntities.Parking.ConcisedLocationDetails;

    public class InitialiseViewModel : MvxViewModel
    {
        #region Declarations

        private readonly IUserManagementService _userManagementService;
        private readonly IUserProfileStore _userProfileStore;

        private IMvxCommand _continueCommand;
        /// <summary>
        /// Outcome flag written by whichever stage last ran on a worker task and read by Initialise
        /// after the await; Initialise resets it to false before most stages so a stale true cannot
        /// carry over.
        /// </summary>
        private bool isSuccess;
        /// <summary>
        /// Message shown by ErrorAlert when a stage fails; stages set it on their failure paths,
        /// and TryLoadUserData overwrites it with whatever LoadUserData returns, including an empty
        /// result.
        /// </summary>
        private string error;
        /// <summary>
        /// This flag and the two version fields are filled by CheckVersion and read by
        /// CheckAndLoadLocations to decide whether the locally cached locations are still current.
        /// </summary>
        bool _versionsLoaded;
        decimal _currentLocationVersion = 0.0m;
        decimal _latestLocationVersion = 0.0m;
        #endregion

        #region Constructor
        public InitialiseViewModel(IUserManagementService userManagementService, IUserProfileStore userProfileStore)
        {
            _userManagementService = userManagementService;
            _userProfileStore = userProfileStore;
        }
        #endregion

        #region Commands

        public IMvxCommand ContinueCommand
        {
            get
            {
                // Created on first access and then reused, so every binding receives the same
                // command instance running Initialise.
                _continueCommand = _continueCommand ?? new MvxCommand(Initialise);
                return _continueCommand;
            }
        }

        #endregion

        /// <summary>
        /// Runs the stages one after another, hiding the busy indicator between them and stopping
        /// at the first stage that leaves isSuccess false, after showing that stage's error.
        /// </summary>
        private async void Initialise()
        {
            Mvx.Resolve<IBusyIndicator>()
                .DisplayBusy("Loading configuration ...");
            isSuccess = false;
            // Task.Factory.StartNew runs the synchronous stage on a worker thread, so the UI stays
            // responsive while the busy text is shown.
            await Task.Factory.StartNew(LoadConfiguration);
            Mvx.Resolve<IBusyIndicator>().HideBusy();
            if (!isSuccess)
            {
                ErrorAlert(error);
                return;
            }

            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Loading locations ...");
            isSuccess = false;
            await Task.Factory.StartNew(CheckAndLoadLocations);
            Mvx.Resolve<IBusyIndicator>().HideBusy();

            if (!isSuccess)
            {
                ErrorAlert(error);
                return;
            }

            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Loading occupancy ...");
            isSuccess = false;
            // Occupancy must come after the locations stage, because it writes a value into each
            // entry of the ActiveLocations list loaded there.
            await Task.Factory.StartNew(LoadOccupancy);
            Mvx.Resolve<IBusyIndicator>().HideBusy();

            if (!isSuccess)
            {
                ErrorAlert(error);
                return;
            }
            // A forced upgrade skips login entirely; the NewAppVersionAvailable flag set alongside
            // it then sends the user to the app version view below.
            if (!_userProfileStore.ForceAppUpgrade)
            {
                var userManagementService = (UserManagementService)Mvx.Resolve<IUserManagementService>();

                //Try automatic login
                Mvx.Resolve<IBusyIndicator>()
                    .DisplayBusy("Loading user data ...");
                await Task.Factory.StartNew(TryAutoLogin);
                // A failed automatic login is not treated as an error: user data is simply not
                // loaded, and the navigation below falls through to the login view if the profile
                // store reports no login.
                if (isSuccess)
                {
                    await Task.Factory.StartNew(TryLoadUserData);

                    if (!isSuccess)
                    {
                        // The method stops after this alert, so a retry from the alert runs
                        // Initialise on this still open view model.
                        Mvx.Resolve<IBusyIndicator>().HideBusy();
                        ErrorAlert(error);
                        return;
                    }
                }
                Mvx.Resolve<IBusyIndicator>().HideBusy();
            }
            Mvx.Resolve<IBusyIndicator>().HideBusy();
            // Closes this view before one of the next views is chosen: the app version view, the
            // start page or terms consent for a logged-in user, or the login view.
            Close(this);

            if (_userProfileStore.NewAppVersionAvailable)
            {
                Mvx.Resolve<IPresenter>().LaunchView(MainViews.AppVersion);
            }
            else if (_userProfileStore.LoggedIn())
            {
                // Logged-in users who have not accepted the terms see the consent screen before
                // any start page.
                if (_userProfileStore.Preference_TermsAccepted)
                {
                    _userProfileStore.LaunchStartPage();
                }
                else
                {
                    ShowViewModel<TermsConsentViewModel>();

                }
            }
            else
            {
                Mvx.Resolve<IPresenter>().LaunchView(MainViews.Login);

            }

        }

        /// <summary>
        /// Sets isSuccess from AutoLogin; on a false return the stored access token is cleared, and
        /// error is left untouched because Initialise raises no alert for this outcome.
        /// </summary>
        void TryAutoLogin()
        {
            try
            {
                if (_userManagementService.AutoLogin())
                    isSuccess = true;
                else
                {
                    _userProfileStore.AccessToken = string.Empty;
                    isSuccess = false;
                }
            }
            catch (Exception)
            {
                isSuccess = false;
                error = "Automatic login failed.";
            }
        }

        /// <summary>
        /// LoadUserData reports failure by returning a message; null or empty means success, and
        /// any other text becomes the alert message.
        /// </summary>
        void TryLoadUserData()
        {
            try
            {
                error = _userProfileStore.LoadUserData();

                if (string.IsNullOrEmpty(error))
                {
                    isSuccess = true;
                }
                else
                {
                    isSuccess = false;
                }
            }
            catch (Exception)
            {
                isSuccess = false;
                error = "Loading user data error. Please contact us if this problem persists.";
            }
        }

        /// <summary>
        /// Fetches configuration for the native settings' channel id and, on success, derives the
        /// upgrade flags and copies advertising and merchant settings into the profile store.
        /// Resolving the service and fetching each fail the stage with their own message, while the
        /// version checks swallow their own errors.
        /// </summary>
        void LoadConfiguration()
        {
            ApplicationSettingsService applicationSettingsService;

            try
            {
                applicationSettingsService = (ApplicationSettingsService)Mvx.Resolve<IApplicationSettingsService>();
                if (applicationSettingsService == null)
                {
                    isSuccess = false;
                    error =
                        "Loading configuration app service error. Please contact us if this problem persists.";
                    return;
                }
            }
            catch (Exception)
            {
                isSuccess = false;
                error = "Loading configuration app service error. Please contact us if this problem persists.";
                return;
            }

            GetConfigurationResult configurationResult = null;

            try
            {
                configurationResult = applicationSettingsService.GetConfiguration(Mvx.Resolve<INativeSettings>().LorvoniaChannelId);


                if (configurationResult == null)
                {
                    isSuccess = false;
                    error = "Loading configuration details error. Please contact us if this problem persists.";
                    return;
                }

            }
            catch (Exception)
            {
                isSuccess = false;
                error = "Loading configuration details error. Please contact us if this problem persists.";
                return;
            }


            // When the service reports no success, its Result text is shown as the alert message.
            if (configurationResult.Success)
            {
                decimal newVersionNumber = 0.00m;
                decimal currentVersionNumber = 0.00m;
                try
                {
                    // A missing or unparsable server version leaves newVersionNumber at 0, which
                    // can never exceed the current version, so no upgrade is flagged.
                    newVersionNumber = decimal.Parse(
                    configurationResult.Configuration.Attributes["AppVersion"]["Version"].ToString());
                }
                catch
                {
                }

                try
                {
                    string currentNativeVersion = Mvx.Resolve<INativeSettings>().AppVersion();
                    // A native version that is not a decimal leaves currentVersionNumber at 0, and
                    // the comparison below is skipped.
                    if (ValidateFormData.IsDecimal(currentNativeVersion))
                    {
                        currentVersionNumber = decimal.Parse(currentNativeVersion);
                    }
                }
                catch
                {

                }

                try
                {
                    if (currentVersionNumber != 0.00m)
                    {
                        // For example, server 2.1 against installed 2.0 flags a new version, and
                        // if the server also gives IsBackwardCompatible as false the upgrade is
                        // forced and Initialise skips login. Equal or older server versions change
                        // neither flag.
                        if (newVersionNumber > currentVersionNumber)
                        {
                            _userProfileStore.NewAppVersionAvailable = true;
                            if (!bool.Parse(
                            configurationResult.Configuration.Attributes["AppVersion"]["IsBackwardCompatible"].ToString()))
                            {
                                _userProfileStore.ForceAppUpgrade = true;
                            }
                        }
                    }
                }
                catch
                {

                }


                // Only this block sets isSuccess after a successful fetch: any missing merchant
                // attribute fails the whole stage, while version problems above do not.
                try
                {
                    _userProfileStore.AdvertisingLevel = configurationResult.Configuration.AdvertisingLevel;
                    //Merchant Details
                    _userProfileStore.AuthTerminalId = configurationResult.Configuration.Attributes["MerchantDetails"]["AuthTerminalId"].ToString();
                    _userProfileStore.AuthTerminalKey = configurationResult.Configuration.Attributes["MerchantDetails"]["AuthTerminalKey"].ToString();
                    _userProfileStore.AuthUrl = "https://live.ekashu.com";
                    _userProfileStore.AuthHashKey = configurationResult.Configuration.Attributes["MerchantDetails"]["AuthHashKey"].ToString();
                    isSuccess = true;
                }
                catch (Exception)
                {
                    isSuccess = false;
                    error = "Loading configuration merchant error. Please contact us if this problem persists.";
                }
            }
            else
            {
                isSuccess = false;
                error = configurationResult.Result;
            }
        }

        void LoadOccupancy()
        {
            try
            {
                ParkingGetLocationOccupancyResult occupancyResult = new ParkingGetLocationOccupancyResult();
                try
                {
                    var parkingService = (ParkingService)Mvx.GetSingleton<IParkingService>();
                    // Any failure getting occupancy ends the stage here with its own message.
                    occupancyResult = parkingService.GetOccupancy(Data.Constants.ClientId);
                }
                catch (Exception)
                {
                    isSuccess = false;
                    error = "Loading occupancy error. Please contact us if this problem persists.";
                    return;
                }

                // Each active location gets an encoded Occupancy value: a percentage of capacity,
                // 10000 plus a raw count when capacity is not positive, 0 when the count is null,
                // or -9999 when the location has no record. A null ActiveLocations or occupancy
                // list throws and is caught below.
                foreach (var location in _userProfileStore.ActiveLocations)
                {
                    // List.Find returns null when no entry's ProductId matches the location id.
                    var locationDetails = occupancyResult.LocationOccupancy.OccupancyList.Find(x => x.ProductId == location.LocationId);

                    if (locationDetails != null)
                    {
                        if (locationDetails.Capacity > 0)
                        {
                            if (locationDetails.Occupancy == null)
                            {
                                location.Occupancy = 0;
                            }
                            else if (locationDetails.Occupancy >= 0)
                            {
                                // Truncated integer percentage: occupancy 45 with capacity 200
                                // gives 4500 / 200 = 22.
                                location.Occupancy = ((int)(locationDetails.Occupancy * 100) / (int)locationDetails.Capacity);
                            }
                            else if (locationDetails.Occupancy < 0)
                            {
                                // Negative counts use their magnitude, so -45 with capacity 200
                                // also gives 22.
                                location.Occupancy = ((int)(locationDetails.Occupancy * -100) / (int)locationDetails.Capacity);
                            }
                            else
                            {
                                location.Occupancy = -9999;
                            }
                        }
                        else
                        {
                            //no capacity
                            if (locationDetails.Occupancy == null)
                            {
                                location.Occupancy = 0;
                            }
                            else if (locationDetails.Occupancy >= 0)
                            {
                                // Without a positive capacity the raw count is offset by 10000, so
                                // 37 becomes 10037, marking a count rather than a percentage.
                                location.Occupancy = (int)locationDetails.Occupancy + 10000;
                            }
                            else if (locationDetails.Occupancy < 0)
                            {
                                // A negative count uses its magnitude here too: -37 also becomes
                                // 10037.
                                location.Occupancy = -(int)locationDetails.Occupancy + 10000;
                            }
                            else
                            {
                                location.Occupancy = -9999;
                            }
                        }

                    }
                    else
                    {
                        // -9999 marks a location that is missing from the occupancy list.
                        location.Occupancy = -9999;
                    }
                }


                isSuccess = true;
            }
            catch (Exception)
            {
                isSuccess = false;
                error = "Loading occupancy error. Please contact us if this problem persists.";
            }
        }

        /// <summary>
        /// Reads the cached locations version from locationversion.txt and the latest version from
        /// the configuration service, leaving both in fields for CheckAndLoadLocations. Empty file
        /// content leaves the current version at 0, so any positive latest version marks the cache
        /// as out of date.
        /// </summary>
        void CheckVersion()
        {
            try
            {
                _currentLocationVersion = 0.0m;
                isSuccess = false;
                // Result waits for the read to finish; this method runs on the worker task started
                // by Initialise rather than on the UI thread.
                string version = Mvx.Resolve<ILocalStorage>().ReadDataFromFile("locationversion.txt").Result;
                if (!string.IsNullOrEmpty(version))
                {
                    _currentLocationVersion = Convert.ToDecimal(version);
                }

                ApplicationSettingsService applicationSettingsService;
                applicationSettingsService = (ApplicationSettingsService)Mvx.Resolve<IApplicationSettingsService>();
                GetConfigurationResult configurationResult = null;
                configurationResult = applicationSettingsService.GetConfiguration(16);
                // An unsuccessful result leaves isSuccess false and _versionsLoaded at its earlier
                // value.
                if (configurationResult.Success)
                {
                    _latestLocationVersion = decimal.Parse(
                            configurationResult.Configuration.Attributes["AppVersion"]["Version"].ToString());
                    _versionsLoaded = true;
                    isSuccess = true;
                }
            }
            catch (Exception)
            {
                isSuccess = false;
                _versionsLoaded = false;
                error = "Loading version error. Please contact us if this problem persists.";
            }
        }

        /// <summary>
        /// Uses the cached locations.txt when its stored version is at least the latest one, and
        /// otherwise loads locations from the server and rewrites both cache files. On the cached
        /// path isSuccess is the true left by CheckVersion, since this method sets it only when
        /// loading from the server.
        /// </summary>
        void CheckAndLoadLocations()
        {
            CheckVersion();
            try
            {
                // For example, stored 3.0 against latest 3.2 skips the cache; ActiveLocations then
                // keeps its previous value and is reloaded below only if that is null or empty.
                if (_versionsLoaded && _currentLocationVersion >= _latestLocationVersion)
                {
                    string jsonlocations = Mvx.Resolve<ILocalStorage>().ReadDataFromFile("locations.txt").Result;
                    _userProfileStore.ActiveLocations = JsonConvert.DeserializeObject<List<ConcisedLocationDetails>>(jsonlocations);
                }
            }
            catch
            {
                // A read or deserialization failure clears the list so that the server load below
                // runs.
                _userProfileStore.ActiveLocations = null;
            }

            try
            {
                if (_userProfileStore.ActiveLocations == null || _userProfileStore.ActiveLocations.Count == 0)
                {
                    // LoadActiveLocations returns an error message that is empty on success; the
                    // cache file and its version are written only after a successful load, so a
                    // failed load leaves the old cache in place.
                    if (string.IsNullOrEmpty(_userProfileStore.LoadActiveLocations()))
                    {
                        string locationsjson = JsonConvert.SerializeObject(_userProfileStore.ActiveLocations);
                        Mvx.Resolve<ILocalStorage>().CreateFileWithData("locations.txt", locationsjson);
                        Mvx.Resolve<ILocalStorage>().CreateFileWithData("locationversion.txt", _latestLocationVersion.ToString());
                        isSuccess = true;
                    }
                    else
                    {
                        isSuccess = false;
                    }
                }
            }
            catch (Exception)
            {
                isSuccess = false;
                error = "Loading locations error. Please contact us if this problem persists.";
            }
        }

        public void ErrorAlert(string error)
        {
            // Shows an error alert with one Retry button, whose callback restarts Initialise.
            Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder { Title = "Initialisation error", Message = error, AlertType = AlertTypes.Error, Button1Text = "Retry" }, ErrorAlertCallback);
        }

        public void ErrorAlertCallback(object sender, AlertPopupResult e)
        {
            // Reruns the full sequence from configuration, not just the stage that failed.
            Initialise();
        }

    }
}
