/*
 * Manages the signed-in user's vehicle list, which lives in the profile store and is exposed to
 * the view through VehiclesList. Each action (load, look up and add, delete, set default) follows
 * one pattern: show the busy indicator, then run a blocking service call on a background task that
 * writes its outcome to a result field. After that it hides the indicator and either updates the
 * list or shows an error popup. Add and delete take two steps: the first stores the pending
 * registration or row index in a field and asks a question, and the popup's callback makes the
 * service call. After a change the list is rebuilt as new Vehicle objects with IsDefault set, then
 * assigned back to the store so the view is notified. The presenter supplies the calling view,
 * which decides where a successful add navigates.
 */
using System;
using System.Threading.Tasks;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.CrossCore;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.API;
using System.Collections.ObjectModel;
using Lorvonia.Core.UiHelpers;
using Lorvonia.Core.Enums;
using Lorvonia.Core.Services;

namespace Lorvonia.Core.ViewModels
{
	public class VehiclesViewModel : MvxViewModel
	{
        #region Private Data
        private int _mode = -1;
        /// <summary>
        /// Screen that opened this one, read from the presenter; after a successful add it selects
        /// between returning to parking creation, returning to visitor vouchers, or showing a
        /// popup.
        /// </summary>
        private MainViews _callingView = MainViews.Undefined;
        private IMvxCommand _addNewVehicleCommand;
        private IMvxCommand _vehiclesListCommand;
        private readonly IUserProfileStore _userProfileStore;
        private readonly IUserManagementService _userManagementService;
        private readonly IVehicleLookupService _vehicleLookupService;
        private string _VRM;
        private VehicleLookupResult _vehicleLookupResult;
        private UserAddVehicleResult _userAddVehicleResult;
        /// <summary>
        /// Registration waiting for the answer to the add confirmation popup; set when the popup is
        /// shown and cleared after a successful add, and an empty value makes the callback return
        /// without adding.
        /// </summary>
        private string _vrmAddVehicle = "";
        private UserArchiveVehicleResult _userArchiveVehicleResult;
        /// <summary>
        /// Row index in the store's vehicle list waiting for delete confirmation; -1 means none,
        /// and the callback then returns without deleting.
        /// </summary>
        private int _archiveVehicleIndex = -1;
        private UserSetDefaultVehicleResult _userSetDefaultVehicleResult;
	    #endregion
        #region Constructor
        public VehiclesViewModel(IUserProfileStore userProfileStore, IUserManagementService userManagementService, IVehicleLookupService vehicleLookupService)
        {
            _userProfileStore = userProfileStore;
            _userManagementService = userManagementService;
            _vehicleLookupService = vehicleLookupService;

            // CallingView and Mode are read once here, so they reflect the navigation that created
            // this instance, not later ones.
            _callingView = Mvx.Resolve<IPresenter>().CallingView;
            _mode = Mvx.Resolve<IPresenter>().Mode;
            // Starts loading the vehicles inside the constructor; the load finishes in the
            // background.
            LoadVehicles();
        }
        #endregion
        #region Data Binding Properties
        /// <summary>
        /// The registration the user types; AddNewVehicleClick rewrites it in cleaned form and a
        /// successful add clears it, and each change reaches the view through RaisePropertyChanged.
        /// </summary>
        public string VRM
        {
            get { return _VRM; }
            set { _VRM = value; RaisePropertyChanged(() => VRM); }
        }

        /// <summary>
        /// No backing field: the list is the profile store's collection, so other code reading the
        /// store sees the same vehicles, and the setter replaces the store's collection and then
        /// notifies the view.
        /// </summary>
        public ObservableCollection<Vehicle> VehiclesList
        {
            get { return _userProfileStore.Vehicles; }
            set { _userProfileStore.Vehicles = value; RaisePropertyChanged(() => VehiclesList); }
        }

        public IMvxCommand VehiclesListCommand 
        {
            get
            {
                _vehiclesListCommand = _vehiclesListCommand ?? new MvxCommand(VehiclesListClick);
                return _vehiclesListCommand;
            }
        }

        void VehiclesListClick()
        {
        }

        public IMvxCommand AddNewVehicleCommand
        {
            get
            {
                _addNewVehicleCommand = _addNewVehicleCommand ?? new MvxCommand(AddNewVehicleClick);
                return _addNewVehicleCommand;
            }
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Shows a busy indicator and then awaits the store load, so the UI thread is not held
        /// while it runs.
        /// </summary>
        private async void LoadVehicles()
        {
            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Loading vehicles ... Please wait");
            // LoadVehiclesAsync runs on the task; an empty or null string means the load went
            // through, and any other text is shown as an error below.
            string LoadMessage = await Task.Factory.StartNew<string>(() => { return LoadVehiclesAsync(); });
            Mvx.Resolve<IBusyIndicator>().HideBusy();

            // check for a problem with the loading.
            if (!String.IsNullOrEmpty(LoadMessage))
            {
                AlertPopupBuilder builder = new AlertPopupBuilder() { Title = "Vehicles", Message = LoadMessage, AlertType = AlertTypes.Error };
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, builder, null);
            }
        }

        /// <summary>
        /// Passes on whatever message the store's LoadVehicles returns, or a fixed error text if it
        /// throws, so no exception reaches the async caller.
        /// </summary>
        private string LoadVehiclesAsync()
        {
            string Result = string.Empty;

            // attempt the loading of the vehicles
            try
            {
                Result = _userProfileStore.LoadVehicles();

                return Result;
            }
            catch (Exception)
            {
                // return an error when trying to get the vehicles
                return "There was a problem loading your vehicles.";
            }
        }

        private async void AddNewVehicleClick()
        {
            // Must exist before the first lookup, because the catch in
            // AddNewVehicleClickGetVehicleDetailsAsync writes to this object instead of creating
            // one.
            _vehicleLookupResult = _vehicleLookupResult ?? new VehicleLookupResult();
            if (VRM != null)
            {
                // Example: " ab12 cde " becomes "AB12CDE", since spaces are removed and letters
                // upper-cased before the lookup; the setter shows the cleaned value. A null VRM is
                // passed on unchanged.
                VRM = VRM.Replace(" ", "").ToUpper().Trim();
            }

            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Finding vehicle ... Please wait");
            await Task.Factory.StartNew(() => { AddNewVehicleClickGetVehicleDetailsAsync(); });
            Mvx.Resolve<IBusyIndicator>().HideBusy();

            // On success the lookup's make, model and colour feed the confirmation popup; nothing
            // is added until the user confirms it.
            if (_vehicleLookupResult.Success)
            {
                DisplayAddVehicleConfirmationMessage(VRM, _vehicleLookupResult.Make, _vehicleLookupResult.Model, _vehicleLookupResult.Colour);
            }
            else // fail
            {
                AlertPopupBuilder builder = new AlertPopupBuilder() { Title = "Vehicles", Message = _vehicleLookupResult.Result, AlertType = AlertTypes.Error };
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, builder, null);
            }
        }

        void AddNewVehicleClickGetVehicleDetailsAsync()
        {
            try
            {
                // Reads VRM on the background thread after the UI step has already cleaned it, so
                // the lookup uses the normalised registration.
                _vehicleLookupResult = _vehicleLookupService.GetVehicleDetails(VRM, _userProfileStore.AccessToken);
            }
            catch (Exception e)
            {
                // A thrown exception marks the existing result as failed, and its message becomes
                // the error popup text in AddNewVehicleClick.
                _vehicleLookupResult.Success = false;
                _vehicleLookupResult.Result = e.Message;
            }
        }

        void DisplayAddVehicleConfirmationMessage(string vrm, string make, string model, string colour)
        {
            _vrmAddVehicle = vrm;

            string Title;
            string Message;

            // An empty make, or one equal ignoring case to unknown or n/a, is treated as no
            // details found, so the title falls back to the registration and the message asks the
            // user to check it. Example: make "N/A" gives the VRM as the title.
            if (string.IsNullOrEmpty(make) || make.ToLower() == "unknown" || make.ToLower() == "n/a")
            {
                Title = vrm;
                Message = "Please ensure you have entered your vehicle registration correctly. Incorrect details can result in a parking fine." + "\n\n" + "Click OK to add this vehicle to your account.";
            }
            else
            {
                // Example: make "Alpha", model "Beta", colour "Red" gives the title "Alpha Beta in
                // Red".
                Title = string.Format("{0} {1} in {2}", make, model, colour);
                Message = string.Format("Please click OK to add this vehicle to your account.", vrm);
            }
            AlertPopupBuilder builder = 
                new AlertPopupBuilder() { 
                    Title = Title, 
                    Message = Message, 
                    AlertType = AlertTypes.Question, 
                    Button2Text = "Cancel" 
                };
            // Button2Text adds a Cancel button, which AlertAddVehicleCallback receives as
            // ButtonSelected 2.
            Mvx.Resolve<IAlertPopup>().DisplayAlert(this, builder, AlertAddVehicleCallback);
        }

        public async void AlertAddVehicleCallback(object sender, AlertPopupResult e)
        {
            if (e.ButtonSelected == 2) // cancel clicked
                return;

            if (string.IsNullOrEmpty(_vrmAddVehicle)) // no vrm to add, should never get here
                return;

            _userAddVehicleResult = _userAddVehicleResult ?? new UserAddVehicleResult();
            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Adding vehicle ... Please wait");
            // The pending registration is passed in, so the service receives the value the user
            // confirmed in the popup rather than whatever is typed now.
            await Task.Factory.StartNew(() => { AddVehicleAsync(_vrmAddVehicle); });
            Mvx.Resolve<IBusyIndicator>().HideBusy();

            if (_userAddVehicleResult.Success)
            {
                // add the vehicle to the vehicles list
                ObservableCollection<Vehicle> VehiclesCollection = new ObservableCollection<Vehicle>();
                
                // set all vehicles in existing collection as not default
                for (int i = 0; i < _userProfileStore.Vehicles.Count; i++)
                {
                    // Copies each existing vehicle into a new object with IsDefault false, and the
                    // new vehicle is then put first as default. Example: [A default, B] becomes [C
                    // default, A, B] after adding C.
                    VehiclesCollection.Add(new Vehicle
                    {
                        VRM = _userProfileStore.Vehicles[i].VRM,
                        Colour = _userProfileStore.Vehicles[i].Colour,
                        IsDefault = false,
                        Make = _userProfileStore.Vehicles[i].Make,
                        Model = _userProfileStore.Vehicles[i].Model,
                        VehicleId = _userProfileStore.Vehicles[i].VehicleId
                    });
                }

                // add new vehicle as default
                VehiclesCollection.Insert(0, new Vehicle
                {
                    VehicleId = _userAddVehicleResult.VehicleId,
                    Model = _userAddVehicleResult.Model,
                    Colour = _userAddVehicleResult.Colour,
                    Make = _userAddVehicleResult.Make,
                    IsDefault = true,
                    VRM = _vrmAddVehicle
                });

                // build the collection
                VehiclesList = VehiclesCollection;
                // Clearing both values empties the input box and makes a repeated callback hit the
                // empty-registration guard instead of adding the vehicle again.
                VRM = string.Empty;
                _vrmAddVehicle = string.Empty;

                // From parking creation or visitor vouchers, the new vehicle id is written into
                // the requested parking session details before that view is launched again. From
                // any other screen, the service's result message is shown in a popup of error
                // type.
                if (_callingView == MainViews.CreateParking)
                {
                    _userProfileStore.RequestedParkingSessionDetails.VehicleId = _userAddVehicleResult.VehicleId;
                    Mvx.Resolve<IPresenter>().LaunchView(MainViews.CreateParking, SlideMode.FromLeft);
                }
                else if (_callingView == MainViews.VisitorVouchers)
                {
                    _userProfileStore.RequestedParkingSessionDetails.VehicleId = _userAddVehicleResult.VehicleId;
                    Mvx.Resolve<IPresenter>().LaunchView(MainViews.VisitorVouchers, SlideMode.FromLeft);
                }
                else
                {
                    AlertPopupBuilder builder = new AlertPopupBuilder() { Title = "Vehicles", Message = _userAddVehicleResult.Result, AlertType = AlertTypes.Error };
                    Mvx.Resolve<IAlertPopup>().DisplayAlert(this, builder, null);
                }
            }
            else // fail
            {
                AlertPopupBuilder builder = new AlertPopupBuilder() { Title = "Vehicles", Message = _userAddVehicleResult.Result, AlertType = AlertTypes.Error };
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, builder, null);
            }
        }

        void AddVehicleAsync(string vrm)
        {
            try
            {
                // The third argument is passed as true on every add; the returned result replaces
                // the object created in the callback.
                _userAddVehicleResult = _userManagementService.AddVehicle(_userProfileStore.AccessToken, vrm, true /* vehicle should always be true */);
            }
            catch (Exception e)
            {
                _userAddVehicleResult.Success = false;
                _userAddVehicleResult.Result = e.Message;
            }
        }

        /// <summary>
        /// Shows popup message on callback will perform archive operation.
        /// </summary>
        /// <param name="indexPosition"></param>
        public void ArchiveVehicle(int indexPosition)
        {
            // Only the index is stored here; the delete runs in AlertArchiveCallback after OK, so
            // the index must still point at the same row when the callback runs.
            _archiveVehicleIndex = indexPosition;

            AlertPopupBuilder builder =
                new AlertPopupBuilder()
                {
                    Title = "Vehicles",
                    Message = "Please click OK confirm you want to delete this vehicle",
                    AlertType = AlertTypes.Question,
                    Button2Text = "Cancel"
                };
            Mvx.Resolve<IAlertPopup>().DisplayAlert(this, builder, AlertArchiveCallback);
        }

        public async void AlertArchiveCallback(object sender, AlertPopupResult e)
        {
            if (e.ButtonSelected == 2) // cancel clicked
                return;

            if (_archiveVehicleIndex == -1) // no index provided, should never get here
                return;

            // Must exist before the call, because the catch in ArchiveVehicleAsync writes to this
            // object rather than creating one.
            _userArchiveVehicleResult = _userArchiveVehicleResult ?? new UserArchiveVehicleResult();
            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Deleting vehicle ... Please wait");
            await Task.Factory.StartNew(() => { ArchiveVehicleAsync(_archiveVehicleIndex); });
            Mvx.Resolve<IBusyIndicator>().HideBusy();

            if (_userArchiveVehicleResult.Success)
            {
                // The row is removed from the store's collection in place, before any rebuild,
                // while the index still matches the list the user saw.
                _userProfileStore.Vehicles.RemoveAt(_archiveVehicleIndex);

                // check for new default vehicle
                if (_userArchiveVehicleResult.NewDefaultVehicle > 0)
                {
                    ObservableCollection<Vehicle> VehiclesCollection = new ObservableCollection<Vehicle>();

                    // set new default vehicle in existing collection
                    for (int i = 0; i < _userProfileStore.Vehicles.Count; i++)
                    {
                        if (_userProfileStore.Vehicles[i].VehicleId == _userArchiveVehicleResult.NewDefaultVehicle)
                        {
                            VehiclesCollection.Add(new Vehicle
                            {
                                VRM = _userProfileStore.Vehicles[i].VRM,
                                Colour = _userProfileStore.Vehicles[i].Colour,
                                IsDefault = true,
                                Make = _userProfileStore.Vehicles[i].Make,
                                Model = _userProfileStore.Vehicles[i].Model,
                                VehicleId = _userProfileStore.Vehicles[i].VehicleId
                            });
                        }
                        else
                        {
                            VehiclesCollection.Add(new Vehicle
                            {
                                VRM = _userProfileStore.Vehicles[i].VRM,
                                Colour = _userProfileStore.Vehicles[i].Colour,
                                IsDefault = false,
                                Make = _userProfileStore.Vehicles[i].Make,
                                Model = _userProfileStore.Vehicles[i].Model,
                                VehicleId = _userProfileStore.Vehicles[i].VehicleId
                            });
                        }
                    }
                    VehiclesList = VehiclesCollection;
                }
                else
                {
                    // Assigning the same collection still runs the setter's RaisePropertyChanged,
                    // so the view re-reads the trimmed list.
                    VehiclesList = _userProfileStore.Vehicles;
                }
            }
            else
            {
                AlertPopupBuilder builder = new AlertPopupBuilder() { Title = "Vehicles", Message = _userArchiveVehicleResult.Result, AlertType = AlertTypes.Error };
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, builder, null);
            }
        }

        void ArchiveVehicleAsync(int indexPosition)
        {
            try
            {
                // The vehicle id is read from the store's list at the pending index while that row
                // is still present; it is removed only after the service reports success.
                _userArchiveVehicleResult = _userManagementService.ArchiveVehicle(_userProfileStore.AccessToken, _userProfileStore.Vehicles[_archiveVehicleIndex].VehicleId);
            }
            catch (Exception e)
            {
                _userArchiveVehicleResult.Success = false;
                _userArchiveVehicleResult.Result = e.Message;
            }
        }

        /// <summary>
        /// Called on clicking primary button (star) in the list.
        /// Will set the primary vehicle if not already set.
        /// </summary>
        /// <param name="indexPosition"></param>
        public async void DefaultVehicle(int indexPosition)
        {
            // Must exist before the call, because the catch in DefaultVehicleAsync writes to this
            // object rather than creating one.
            _userSetDefaultVehicleResult = _userSetDefaultVehicleResult ?? new UserSetDefaultVehicleResult();
            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Setting primary ... Please wait");
            // Passes the tapped row index; the list is left untouched until the service reports
            // success.
            await Task.Factory.StartNew(() => { DefaultVehicleAsync(indexPosition); });
            Mvx.Resolve<IBusyIndicator>().HideBusy();

            if (_userSetDefaultVehicleResult.Success)
            {
                ObservableCollection<Vehicle> VehiclesCollection = new ObservableCollection<Vehicle>();

                // set vehicles default property
                for (int i = 0; i < _userProfileStore.Vehicles.Count; i++)
                {
                    // Every vehicle is first copied with IsDefault false, which clears the old
                    // default wherever it sits in the list.
                    VehiclesCollection.Add(new Vehicle
                    {
                        VRM = _userProfileStore.Vehicles[i].VRM,
                        Colour = _userProfileStore.Vehicles[i].Colour,
                        IsDefault = false,
                        Make = _userProfileStore.Vehicles[i].Make,
                        Model = _userProfileStore.Vehicles[i].Model,
                        VehicleId = _userProfileStore.Vehicles[i].VehicleId
                    });
                }
                // Example: with three vehicles and indexPosition 2, the flags become false, false,
                // true, leaving a single default on the tapped row.
                VehiclesCollection[indexPosition].IsDefault = true;

                // build the collection
                VehiclesList = VehiclesCollection;
            }
            else
            {
                AlertPopupBuilder builder = new AlertPopupBuilder() { Title = "Vehicles", Message = _userSetDefaultVehicleResult.Result, AlertType = AlertTypes.Error };
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, builder, null);
            }
        }

        void DefaultVehicleAsync(int indexPosition)
        {
            try
            {
                // Sends the vehicle id found at the tapped index in the store's list;
                // DefaultVehicle then uses the same index to mark the new default.
                _userSetDefaultVehicleResult = _userManagementService.SetDefaultVehicle(_userProfileStore.AccessToken, _userProfileStore.Vehicles[indexPosition].VehicleId);
            }
            catch (Exception e)
            {
                // A thrown exception marks the existing result as failed, and its message becomes
                // the error popup text in DefaultVehicle.
                _userSetDefaultVehicleResult.Success = false;
                _userSetDefaultVehicleResult.Result = e.Message;
            }
        }
	    #endregion
    }
}
