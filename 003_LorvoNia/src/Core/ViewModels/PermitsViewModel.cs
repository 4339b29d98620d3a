/*
 * Loads, links and removes parking permits for the signed-in user through the injected services
 * and the profile store. Each user action follows the same path. An async void handler shows the
 * busy indicator and runs a blocking service call on a background task. That worker writes its
 * outcome into a result field, and after the await the handler reads the field to update the list
 * or show an alert. Adding and removing each take two steps. A question popup is shown first, and
 * its callback reads values saved before the popup opened: _vrmAddPermit for adding and
 * _archivePermitIndex for removing. The callback only acts if those values are still set.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.API;
using Lorvonia.Core.Enums;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Services;
using Lorvonia.Core.UiHelpers;

namespace Lorvonia.Core.ViewModels
{
    /// <summary>
    /// Holds the permit entry form (Reference, Pin, Name) and exposes the store's permit list for
    /// binding.
    /// </summary>
    public class PermitsViewModel : MvxViewModel
    {
        private IMvxCommand _addNewPermitCommand;
        private IMvxCommand _permitsListCommand;

        private readonly IUserProfileStore _userProfileStore;
        private readonly IUserManagementService _userManagementService;
        private readonly IVehicleLookupService _vehicleLookupService;
        private readonly IPermitsService _permitsService;

        private string _reference;
        private string _pin;
        private string _name;

        /// <summary>
        /// These result objects are replaced by background workers and read on the UI side after
        /// each await. Each handler creates one first if none exists, so the worker's catch block
        /// has an object to write to.
        /// </summary>
        private PermitsGetPermitTypesResult _permitGetPermitTypesResult;
        private UserAddPermitResult _userAddPermitResult;
        private UserArchivePermitResult _userArchivePermitResult;
        /// <summary>
        /// Set when the confirmation popup opens. The add callback returns early while it is empty,
        /// and it is cleared after a successful link.
        /// </summary>
        private string _vrmAddPermit = "";
        /// <summary>
        /// -1 means no permit is selected for removal. It is set by ArchivePermit and read by the
        /// archive callback.
        /// </summary>
        private int _archivePermitIndex = -1;

        private int _mode = -1;
        private MainViews _callingView = MainViews.Undefined;

        public PermitsViewModel(IUserProfileStore userProfileStore, IUserManagementService userManagementService, IVehicleLookupService vehicleLookupService, IPermitsService permitsService)
        {
            _userProfileStore = userProfileStore;
            _userManagementService = userManagementService;
            _vehicleLookupService = vehicleLookupService;
            _permitsService = permitsService;

            // Read once at construction from the presenter. _callingView later decides whether a
            // successful link goes back to VisitorVouchers.
            _callingView = Mvx.Resolve<IPresenter>().CallingView;
            _mode = Mvx.Resolve<IPresenter>().Mode;

            // Permits load starts inside the constructor and finishes in the background, so
            // constructing this view model does not wait for the load.
            LoadPermits();
        }

        public string Reference
        {
            get { return _reference; }
            set
            {
                _reference = value;
                RaisePropertyChanged(() => Reference);
            }
        }

        public string Pin
        {
            get { return _pin; }
            set
            {
                _pin = value;
                RaisePropertyChanged(() => Pin);
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        //  Main public property to hold the list of permits previously loaded and referenced by this device
        public ObservableCollection<Permit> PermitsList
        {
            // Reads and writes go straight to the profile store. The view model keeps no copy of
            // the list.
            get { return _userProfileStore.Permits; }
            set
            {
                _userProfileStore.Permits = value;
                RaisePropertyChanged(() => PermitsList);
            }
        }

        //  Fire the click event of the selected item        
        public IMvxCommand PermitsListCommand
        {
            get
            {
                _permitsListCommand = _permitsListCommand ?? new MvxCommand(PermitsListClick);
                return _permitsListCommand;
            }
        }

        private void PermitsListClick()
        {
        }

        //  Fire the Click event of the AddNewPermit item
        public IMvxCommand AddNewPermitCommand
        {
            get
            {
                _addNewPermitCommand = _addNewPermitCommand ?? new MvxCommand(AddNewPermitClick);
                return _addNewPermitCommand;
            }
        }

        /// <summary>
        /// Any non-empty string from the worker counts as an error and is shown in a popup. A null
        /// or empty string means the load succeeded.
        /// </summary>
        private async void LoadPermits()
        {
            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Loading permits ... Please wait");
            // The load is awaited, so the calling thread is not blocked. The busy indicator is
            // shown and hidden on either side of that wait.
            var result = await Task.Factory.StartNew(() => LoadPermitsAsync());
            Mvx.Resolve<IBusyIndicator>().HideBusy();

            // The worker never throws because it catches every exception itself, so an error
            // message is the only failure signal here.
            if (!string.IsNullOrEmpty(result))
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder { Title = "Vehicles", Message = result, AlertType = AlertTypes.Error }, null);
            }
        }

        /// <summary>
        /// Runs on the background task. Any exception from the store is turned into a fixed user
        /// message.
        /// </summary>
        private string LoadPermitsAsync()
        {
            try
            {
                return _userProfileStore.LoadPermits();
            }
            catch (Exception)
            {
                return "There was a problem loading your permits.";
            }
        }

        /// <summary>
        /// First checks the permit by reference and pin. Only if that succeeds does it show the
        /// confirmation popup, whose OK button leads to AlertAddPermitCallback.
        /// </summary>
        private async void AddNewPermitClick()
        {
            _permitGetPermitTypesResult = _permitGetPermitTypesResult ?? new PermitsGetPermitTypesResult();

            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Finding permit ... Please wait");
            await Task.Factory.StartNew(() => AddNewPermitClickGetPermitDetailsAsync());
            Mvx.Resolve<IBusyIndicator>().HideBusy();

            // At this point the field holds either the service result or the validation or
            // exception outcome set by the worker.
            if (_permitGetPermitTypesResult.Success)
            {
                // Passes the friendly name as the description shown in the popup.
                DisplayAddPermitConfirmationMessage(_reference, _name);
            }
            else
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder { Title = "Permits", Message = _permitGetPermitTypesResult.Result, AlertType = AlertTypes.Error }, null);
            }
        }


        private void AddNewPermitClickGetPermitDetailsAsync()
        {
            try
            {
                // All three inputs are required, and the service is not called unless each is
                // non-empty. For example, Reference "AB12" with an empty Pin gives the prompt
                // message and Success false.
                if (string.IsNullOrEmpty(Reference) || string.IsNullOrEmpty(Pin) || string.IsNullOrEmpty(Name))
                {
                    _permitGetPermitTypesResult.Success = false;
                    _permitGetPermitTypesResult.Result = "Please enter a permit reference, pin and a friendly permit name";
                }
                else
                {
                    // Replaces the result object with the one the service returns. A successful
                    // call can still be turned into a failure below.
                    _permitGetPermitTypesResult = _permitsService.GetPermitTypes(_userProfileStore.AccessToken, -1, Data.Constants.ClientId, _reference, _pin);

                    if (_permitGetPermitTypesResult.Success)
                    {
                        // A null list and an empty list both count as no permit found.
                        if (_permitGetPermitTypesResult.PermitTypes.PermitTypes == null || _permitGetPermitTypesResult.PermitTypes.PermitTypes.Count == 0)
                        {
                            _permitGetPermitTypesResult.Success = false;
                            _permitGetPermitTypesResult.Result = "No permit found with visitor credits. Please check the reference and pin number.";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Writes onto whichever object the field holds when the exception occurs.
                _permitGetPermitTypesResult.Success = false;
                _permitGetPermitTypesResult.Result = ex.Message;
            }
        }

        private void DisplayAddPermitConfirmationMessage(string reference, string description)
        {
            // Saved here for the callback, which returns early if it is empty.
            _vrmAddPermit = reference;
            var alertPopupTitle = string.Format("Permit details");
            // For the name "Home" and the reference "AB12", the message reads "Click OK to link
            // this permit", a blank line, then "Home" and "AB12" on separate lines.
            var alertPopupMessage = string.Format("Click OK to link this permit\n\n{0}\n{1}", description, reference);

            Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder { Title = alertPopupTitle, Message = alertPopupMessage, AlertType = AlertTypes.Question, Button2Text = "Cancel" }
                , AlertAddPermitCallback);
        }

        /// <summary>
        /// Button 2 is the Cancel button set up in the popup. Any other button goes on to link the
        /// permit.
        /// </summary>
        public async void AlertAddPermitCallback(object sender, AlertPopupResult e)
        {
            if (e.ButtonSelected == 2) return; //Cancelled confirmation popup
            if (string.IsNullOrEmpty(_vrmAddPermit)) return;

            _userAddPermitResult = _userAddPermitResult ?? new UserAddPermitResult();

            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Linking permit ... Please wait");
            await Task.Factory.StartNew(() => AddPermitAsync(_vrmAddPermit));
            Mvx.Resolve<IBusyIndicator>().HideBusy();

            // On success, the list is rebuilt rather than edited in place.
            if (_userAddPermitResult.Success)
            {
                // Each stored permit is copied with only PermitId, Description, Password and
                // Reference. The new permit is then inserted at index 0, so a stored list [A, B]
                // becomes [New, A, B].
                var newPermitsList = new ObservableCollection<Permit>();

                //  Copy the current stored permits in to this temporary permits collection
                for (var i = 0; i < _userProfileStore.Permits.Count; i++)
                {
                    newPermitsList.Add(new Permit
                    {
                        PermitId = _userProfileStore.Permits[i].PermitId,
                        Description = _userProfileStore.Permits[i].Description,
                        Password = _userProfileStore.Permits[i].Password,
                        Reference = _userProfileStore.Permits[i].Reference,
                    });
                }

                newPermitsList.Insert(0, new Permit
                {
                    PermitId = _userAddPermitResult.PermitId,
                    Description = _userAddPermitResult.Description,
                    Reference = _userAddPermitResult.Reference,
                    Password = _userAddPermitResult.Password
                });

                // Going through the property setter replaces the store's collection and raises the
                // change for bindings.
                PermitsList = newPermitsList;

                // Clearing the form and _vrmAddPermit means a repeated callback returns early
                // instead of linking again.
                Reference = string.Empty;
                Pin = string.Empty;
                Name = string.Empty;
                _vrmAddPermit = string.Empty;

                // When the page was opened from VisitorVouchers, the new permit is set on the
                // requested session details and the view slides back from the left.
                if (_callingView == MainViews.VisitorVouchers)
                {
                    _userProfileStore.RequestedParkingSessionDetails.PermitId = _userAddPermitResult.PermitId;
                    Mvx.Resolve<IPresenter>().LaunchView(MainViews.VisitorVouchers, SlideMode.FromLeft, MainViews.Undefined);
                }
                else
                {
                    Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder { Title = "Permits", Message = _userAddPermitResult.Result, AlertType = AlertTypes.Error }, null);
                }
            }
            else
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder { Title = "Permits", Message = _userAddPermitResult.Result, AlertType = AlertTypes.Error }, null);
            }
        }

        /// <summary>
        /// Sends the form's reference, pin and name fields to the user management service. An
        /// exception's message becomes the result text with Success false.
        /// </summary>
        private void AddPermitAsync(string reference)
        {
            try
            {
                //  Add the active permit to the server and get the result back
                _userAddPermitResult = _userManagementService.AddPermit(_userProfileStore.AccessToken, _reference, _pin, _name, Data.Constants.ClientId);
            }
            catch (Exception ex)
            {
                _userAddPermitResult.Success = false;
                _userAddPermitResult.Result = ex.Message;
            }
        }

        /// <summary>
        /// Only records the list position and asks for confirmation. The removal itself happens in
        /// AlertArchiveCallback.
        /// </summary>
        public void ArchivePermit(int indexPosition)
        {
            _archivePermitIndex = indexPosition;
            Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder { Title = "Permits", Message = "Click OK to remove", AlertType = AlertTypes.Question, Button2Text = "Cancel" },
                        AlertArchiveCallback);
        }

        public async void AlertArchiveCallback(object sender, AlertPopupResult e)
        {
            if (e.ButtonSelected == 2) return; //Cancelled confirmation popup
            // The index is used as saved, so it only removes the intended permit if the store's
            // list has not changed since ArchivePermit ran.
            if (_archivePermitIndex == -1) return;

            _userArchivePermitResult = _userArchivePermitResult ?? new UserArchivePermitResult();

            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Removing permit ... Please wait");
            await Task.Factory.StartNew(() => ArchivePermitAsync(_archivePermitIndex));
            Mvx.Resolve<IBusyIndicator>().HideBusy();

            if (_userArchivePermitResult.Success)
            {
                // Removes from the store's own collection, then reassigns the same instance
                // through the property so bindings are told about the change.
                _userProfileStore.Permits.RemoveAt(_archivePermitIndex);
                PermitsList = _userProfileStore.Permits;
            }
            else
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder { Title = "Permits", Message = _userArchivePermitResult.Result, AlertType = AlertTypes.Error }, null);
            }
        }

        /// <summary>
        /// Starts from a success result so the catch block always has an object to write to. The
        /// service result then replaces it. An index outside the list throws
        /// ArgumentOutOfRangeException inside the try, which is reported as a failed removal
        /// carrying the exception message.
        /// </summary>
        private void ArchivePermitAsync(int indexPosition)
        {
            try
            {
                _userArchivePermitResult = new UserArchivePermitResult();
                _userArchivePermitResult.Success = true;
                _userArchivePermitResult.Result = "";
                _userArchivePermitResult = _userManagementService.ArchivePermit(_userProfileStore.AccessToken, _userProfileStore.Permits[indexPosition].PermitId);
            }
            catch (Exception ex)
            {
                _userArchivePermitResult.Success = false;
                _userArchivePermitResult.Result = ex.Message;
            }
        }
    }
}
