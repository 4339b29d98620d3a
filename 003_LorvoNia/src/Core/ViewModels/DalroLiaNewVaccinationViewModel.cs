/*
 * Collects a vaccination record: a vaccine picked from a popup list, clinic and clinician names, a
 * location chosen in a map search view, and an optional barcode and photo. The submit command
 * checks these in a fixed order and asks for confirmation. It then runs the save on a background
 * task: a booking through the parking service with the vaccine id carried in Quantity, an upload
 * of any photo, and two notes through the user management service, one tied to the booking
 * transaction and one to the user. After the await, the results either update the profile store
 * lists and open a confirmation web page, or show the failure text. The location text and
 * coordinates live in the user profile store rather than in fields, so the map search view and
 * this view model share them. _bookingInProgress blocks a new submit from the moment the save
 * starts until its results are processed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.API;
using Lorvonia.Core.Enums;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Local;
using Lorvonia.Core.Services;
using Lorvonia.Core.UiHelpers;
using Newtonsoft.Json;

namespace Lorvonia.Core.ViewModels
{
    public class DalroLiaNewVaccinationViewModel : MvxViewModel, ICacheableViewModel
    {
        /// <summary>
        /// Entry values set by the view; these setters raise no change notification, so assigning
        /// them from code does not refresh what is shown.
        /// </summary>
        private string _barcodeNumber;
        private string _photoReference;
        private string _doctorHospital;
        private string _clinicianName;

        /// <summary>
        /// Each command is created on the first read of its property and reused after that.
        /// </summary>
        private IMvxCommand _submitResultCommand;
        private IMvxCommand _vaccineButtonCommand;
        private IMvxCommand _locationButtonCommand;
        private string _selectedVaccineText;
        /// <summary>
        /// Size and position of the vaccine button as reported by the view; VaccineButtonClicked
        /// uses them to place and size the list popup.
        /// </summary>
        private int _buttonWidth;
        private int _buttonVaccineX;
        private int _buttonVaccineY;
        /// <summary>
        /// -1 means no vaccine has been chosen; CheckSubmitResult refuses to submit while it holds
        /// -1, and VaccineButtonCallBack replaces it with the chosen vaccine's id.
        /// </summary>
        private int _selectedVaccineId;
        /// <summary>
        /// Null means no photo; a photo is uploaded during the save, and only when both a photo and
        /// a barcode are present is the shorter confirmation text used.
        /// </summary>
        private byte[] _photoByteData;

        private readonly IParkingService _parkingService;
        private readonly IUserProfileStore _userProfileStore;
        private readonly IUserManagementService _userManagementService;

        private List<DalroLiaRate> _dalroLiaRates;
        /// <summary>
        /// Set true just before the background save and back to false in
        /// ProcessParkingCreateBookingResult; CheckSubmitResult returns at once while it is true.
        /// </summary>
        private bool _bookingInProgress;

        /// <summary>
        /// Source of the vaccine popup list; a popup selection is read back as an index into this
        /// list.
        /// </summary>
        private DalroLiaVaccines _dalroLiaVaccines;

        /// <summary>
        /// Results and note objects from the latest save, written on the background task and read
        /// afterwards by ProcessParkingCreateBookingResult.
        /// </summary>
        ParkingCreateBookingResult _parkingCreateBookingResult;
        DalroLiaVaccineLongNote _dalroLiaVaccineLongNote;
        UserAddNoteResult _userAddNoteResult;
        DalroLiaTrackLongNote _dalroLiaTrackLongNote;

        #region Constructor

        public DalroLiaNewVaccinationViewModel(IParkingService parkingService, IUserProfileStore userProfileStore, IUserManagementService userManagementService)
        {
            _parkingService = parkingService;
            _userProfileStore = userProfileStore;
            _userManagementService = userManagementService;

            // The fields are still null when the constructor runs, so these lines always create
            // fresh lists.
            _dalroLiaRates = _dalroLiaRates ?? new DalroLiaRates();
            _dalroLiaVaccines = _dalroLiaVaccines ?? new DalroLiaVaccines();
            _bookingInProgress = false;
            _selectedVaccineId = -1;
            _photoByteData = null;

            //Starting values
            SelectedVaccineText = "Vaccination";

            // Local notification permission is requested each time this view model is constructed.
            Mvx.Resolve<INotifications>().RequestLocalPermissions();
            
        }

        #endregion

        /// <summary>
        /// Reads and writes the location description kept in the user profile store, so a value set
        /// by the map search flow shows up here.
        /// </summary>
        public string PostCodePlace
        {
            get
            {
                // An empty description reads as "Select location"; a null description is not equal
                // to "" and comes back as null. The placeholder exists only in this getter and is
                // never written to the store.
                if(_userProfileStore.MapSearchDescription != "")
                {
                    return _userProfileStore.MapSearchDescription;
                }
                return "Select location";
            }

            set
            {
                _userProfileStore.MapSearchDescription = value;
                RaisePropertyChanged(() => PostCodePlace);
            }
        }

        public byte[] PhotoByteData
        {
            get
            {
                return _photoByteData;
            }
            set
            {
                _photoByteData = value;
            }
        }

        public int ButtonWidth
        {
            get
            {
                return _buttonWidth;
            }
            set
            {
                _buttonWidth = value;
            }
        }

        public int ButtonVaccineX
        {
            get
            {
                return _buttonVaccineX;
            }
            set
            {
                _buttonVaccineX = value;
            }
        }

        public int ButtonVaccineY
        {
            get
            {
                return _buttonVaccineY;
            }
            set
            {
                _buttonVaccineY = value;
            }
        }

        public string DoctorHospital
        {
            get
            {
                return _doctorHospital;
            }
            set
            {
                _doctorHospital = value;
            }
        }

        public string ClinicianName
        {
            get
            {
                return _clinicianName;
            }
            set
            {
                _clinicianName = value;
            }
        }

        public string BarcodeNumber
        {
            get
            {
                return _barcodeNumber;
            }
            set
            {
                _barcodeNumber = value;
            }
        }

        public string PhotoReference
        {
            get
            {
                return _photoReference;
            }
            set
            {
                _photoReference = value;
            }
        }

        /// <summary>
        /// The setter raises a change notification, and this text becomes the short note of the
        /// vaccine note saved in SubmitResultAsync.
        /// </summary>
        public string SelectedVaccineText
        {
            get
            {
                return _selectedVaccineText;
            }

            set
            {
                _selectedVaccineText = value;
                RaisePropertyChanged(() => SelectedVaccineText);
            }
        }

        public IMvxCommand SubmitResultCommand
        {
            get
            {
                _submitResultCommand = _submitResultCommand ?? new MvxCommand(() => CheckSubmitResult());
                return _submitResultCommand;
            }
        }

        public IMvxCommand LocationButtonCommand
        {
            get
            {
                _locationButtonCommand = _locationButtonCommand ?? new MvxCommand(() => LocationButtonClicked());
                return _locationButtonCommand;
            }
        }

        /// <summary>
        /// The callback is put on the profile store before the map search view opens, so that view
        /// can hand its result to MapCallback.
        /// </summary>
        private void LocationButtonClicked()
        {
            _userProfileStore.MapCallBack = MapCallback;
            _userProfileStore.MapSearchReturnView = MainViews.Undefined;

            Mvx.Resolve<IPresenter>().LaunchView(MainViews.MapSearch, SlideMode.FromRight, MainViews.CovisureNewTest, -1);
        }

        /// <summary>
        /// Writing the description through PostCodePlace refreshes the bound text; the coordinates
        /// go to the store, where SubmitResultAsync prefers them over the device position when they
        /// are non-zero.
        /// </summary>
        public void MapCallback(object sender, MapSearchResult e)
        {
            PostCodePlace = e.Description;
            _userProfileStore.MapSearchLatitude = e.Latitude;
            _userProfileStore.MapSearchLongitude = e.Longitude;
        }

        public IMvxCommand VaccineButtonCommand
        {
            get
            {
                _vaccineButtonCommand = _vaccineButtonCommand ?? new MvxCommand(() => VaccineButtonClicked());
                return _vaccineButtonCommand;
            }
        }

        /// <summary>
        /// Shows the vaccine list as a popup placed at the button's reported position and width
        /// rather than centred, with one label row per item.
        /// </summary>
        private void VaccineButtonClicked()
        {
            ListPopupBuilder listPopupBuilder = new ListPopupBuilder();

            listPopupBuilder.Title = "Vaccines";
            // Popup items are built in the same order as _dalroLiaVaccines, and the callback maps
            // the selection back by index into that list.
            listPopupBuilder.ListItems = _dalroLiaVaccines.Select(i => new ListItem(i.Name, i.DalroLiaVaccineId, IconTypes.None, false)).ToList();
            listPopupBuilder.X = _buttonVaccineX;
            listPopupBuilder.Y = _buttonVaccineY;
            listPopupBuilder.Width = _buttonWidth;
            listPopupBuilder.Centred = false;
            listPopupBuilder.NumberLabelRows = 1;

            Mvx.Resolve<IListPopup>().DisplayListPopup(this, listPopupBuilder, VaccineButtonCallBack, false);
        }

        public void VaccineButtonCallBack(object sender, ListPopupResult e)
        {
            // e.itemSelected is used as a list index, not as a vaccine id. It has to fall within
            // _dalroLiaVaccines, or the indexer throws.
            _selectedVaccineText = _dalroLiaVaccines[e.itemSelected].ToString();
            // The property write raises the change notification that the field write above does
            // not.
            SelectedVaccineText = _dalroLiaVaccines[e.itemSelected].ToString();
            // Once the id is stored, the -1 check in CheckSubmitResult passes.
            _selectedVaccineId = _dalroLiaVaccines[e.itemSelected].DalroLiaVaccineId;
        }

        /// <summary>
        /// Closes this view model whichever button the alert returned.
        /// </summary>
        public void AlertCallBack(object sender, AlertPopupResult e)
        {
            Close(this);
        }

        /// <summary>
        /// Runs its checks in a fixed order and stops at the first failure with an error alert;
        /// with no vaccine chosen and no clinic typed, for example, only the vaccine message
        /// appears. When all pass, a confirmation alert is shown, and the save starts only from
        /// that alert's callback.
        /// </summary>
        private void CheckSubmitResult()
        {
            // While a save is running, repeated taps do nothing.
            if (_bookingInProgress){return;}

            if(_selectedVaccineId == -1)
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder { Title = "Record vaccination", Message = "Please specify a vaccince from the list.", AlertType = AlertTypes.Error }, null);
                return;
            }

            if(string.IsNullOrEmpty(_doctorHospital)) // clineic Doctor/Hospital
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder { Title = string.Format("Record vaccination", "Sample Parking"), Message = "Please specify the clinic name.", AlertType = AlertTypes.Error }, null);
                return;
            }

            if(string.IsNullOrEmpty(_clinicianName)) // name of clician
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder { Title = string.Format("Record vaccination", "Sample Parking"), Message = "Please specify the clinician name who performed your vaccination.", AlertType = AlertTypes.Error }, null);
                return;
            }

            // This reads the store directly, so the "Select location" placeholder from
            // PostCodePlace never counts as a location.
            if(string.IsNullOrEmpty(_userProfileStore.MapSearchDescription)) // Valid location/post code
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder { Title = string.Format("Record vaccination", "Sample Parking"), Message = "Please specify postcode or location detail.", AlertType = AlertTypes.Error }, null);
                return;
            }

            AlertPopupBuilder alertPopupBuilder = new AlertPopupBuilder();

            // A missing barcode or a missing photo picks the longer warning text; only when both
            // are present is the shorter one used. Both alerts lead to AlertAttachmentCallback.
            if (string.IsNullOrEmpty(_barcodeNumber)||_photoByteData == null)
            {
                alertPopupBuilder.Title = "Record vaccination";
                alertPopupBuilder.Message = "You have not scanned a bar-code and provided evidence of your vaccination.\n\nBy saving this record, you confirm that the information you have provided is accurate.\n\nClick OK to proceed without attaching else click Cancel";
                alertPopupBuilder.MessageCenter = true;
                alertPopupBuilder.Button1Text = "OK";
                alertPopupBuilder.Button2Text = "Cancel";
                alertPopupBuilder.AlertType = AlertTypes.Question;
                alertPopupBuilder.MessageTextSize = AlertTextSizes.Standard;
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, alertPopupBuilder, AlertAttachmentCallback);
                return;
            }

            alertPopupBuilder.Title = "Record vaccination";
            alertPopupBuilder.Message = "By saving this record, you confirm that the information you have provided is accurate.\n\nClick OK to proceed";
            alertPopupBuilder.MessageCenter = true;
            alertPopupBuilder.Button1Text = "OK";
            alertPopupBuilder.Button2Text = "Cancel";
            alertPopupBuilder.AlertType = AlertTypes.Question;
            alertPopupBuilder.MessageTextSize = AlertTextSizes.Standard;
            Mvx.Resolve<IAlertPopup>().DisplayAlert(this, alertPopupBuilder, AlertAttachmentCallback);
        }

        /// <summary>
        /// Button 2 is the Cancel button set up in CheckSubmitResult; any other result goes on to
        /// save.
        /// </summary>
        public void AlertAttachmentCallback(object sender, AlertPopupResult e)
        {
            if (e.ButtonSelected == 2) { return; }

            SubmitResult();
        }

        /// <summary>
        /// Creates the result objects when they are still null, so the catch block in
        /// SubmitResultAsync has an object to mark as failed if the booking call throws before
        /// assigning one. The work then runs on a thread-pool task, and
        /// ProcessParkingCreateBookingResult runs after the await once that task ends. Being async
        /// void, it hands no task back to its caller.
        /// </summary>
        private async void SubmitResult()
        {
            //Setup required objects
            _parkingCreateBookingResult = _parkingCreateBookingResult ?? new ParkingCreateBookingResult();
            _dalroLiaVaccineLongNote = _dalroLiaVaccineLongNote ?? new DalroLiaVaccineLongNote();
            _userAddNoteResult = _userAddNoteResult ?? new UserAddNoteResult();

            _dalroLiaTrackLongNote = _dalroLiaTrackLongNote ?? new DalroLiaTrackLongNote();

            _bookingInProgress = true;
            // The busy indicator is hidden after the await and again at the end of
            // ProcessParkingCreateBookingResult.
            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Saving record ... Please wait");
            await Task.Factory.StartNew(() => SubmitResultAsync());
            Mvx.Resolve<IBusyIndicator>().HideBusy();

            ProcessParkingCreateBookingResult();
        }

        /// <summary>
        /// Runs on the background task started by SubmitResult and calls the services
        /// synchronously; it returns nothing and leaves its outcome in the result fields.
        /// </summary>
        private void SubmitResultAsync()
        {
            try
            {
                double Longitude = Mvx.Resolve<IGeoData>().longitude;
                double Latitude = Mvx.Resolve<IGeoData>().latitude;
                // Each coordinate is replaced on its own: a map search latitude of 0 keeps the
                // device latitude even when the map search longitude is used.
                if (_userProfileStore.MapSearchLongitude != 0) { Longitude = _userProfileStore.MapSearchLongitude; }
                if (_userProfileStore.MapSearchLatitude != 0) { Latitude = _userProfileStore.MapSearchLatitude; }


                // Fixed booking values are written into the shared RequestedParkingSessionDetails
                // before the call. Quantity carries the chosen vaccine id, which the vaccinations
                // list filters on and ProcessParkingCreateBookingResult uses as a rate index.
                _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Reference = "VACC";
                _userProfileStore.RequestedParkingSessionDetails.LocationDetails.LocationId = 557;
                _userProfileStore.RequestedParkingSessionDetails.StartDateTime = DateTime.Now;
                _userProfileStore.RequestedParkingSessionDetails.Quantity = _selectedVaccineId;
                _userProfileStore.RequestedParkingSessionDetails.RateTypeId = 1;
                _userProfileStore.RequestedParkingSessionDetails.VehicleId = 8;
                _userProfileStore.RequestedParkingSessionDetails.PaymentCardId = 3;

                //Call Payment Service
                _parkingCreateBookingResult = _parkingService.CreateBooking(
                    _userProfileStore.AccessToken,
                    _userProfileStore.RequestedParkingSessionDetails.LocationDetails.LocationId,
                    _userProfileStore.RequestedParkingSessionDetails.StartDateTime,
                    _userProfileStore.RequestedParkingSessionDetails.Quantity,
                    _userProfileStore.RequestedParkingSessionDetails.RateTypeId,
                    _userProfileStore.RequestedParkingSessionDetails.VehicleId,
                    _userProfileStore.RequestedParkingSessionDetails.PaymentCardId,
                    -1,
                    Latitude,
                    Longitude,
                    null,
                    false);

                // Booking was succesful
                if (_parkingCreateBookingResult.Success)
                {
                    // Record booking against this session
                    if (_photoByteData != null)
                    {
                        // Upload image if avaialble to the record
                        var cloudFileStorageService = new CloudFileStorageService();
                        // The file is named after the booking's order reference, and the returned
                        // reference goes into the vaccine note; without a photo, _photoReference
                        // keeps whatever it held before.
                        _photoReference = cloudFileStorageService.UploadFile(_photoByteData, new CloudFileStorageMetaData
                        {
                            fileExtension = "jpeg",
                            fileMimeType = "image/jpeg",
                            fileName = _parkingCreateBookingResult.BookingResponse.OrderReference + ".jpg",
                            fileSizeInBytes = _photoByteData.Length
                        });
                    }


                    // Build up the DalroLia Record

                    string longNoteJson = "";
                    // Vaccine details are serialised as JSON into the note's long text.
                    // DalroLiaVaccinationsViewModel deserialises the same type when the record is
                    // opened.
                    _dalroLiaVaccineLongNote = new DalroLiaVaccineLongNote();
                    // The tracking type and the vaccine id both take the selected vaccine id.
                    _dalroLiaVaccineLongNote.TrackingTypeId = _selectedVaccineId;
                    _dalroLiaVaccineLongNote.Latitude = Latitude;
                    _dalroLiaVaccineLongNote.Longitude = Longitude;
                    _dalroLiaVaccineLongNote.LocaitonName = PostCodePlace;
                    _dalroLiaVaccineLongNote.VaccinationDateTime = DateTime.Now;
                    _dalroLiaVaccineLongNote.DalroLiaVaccineId = _selectedVaccineId;
                    _dalroLiaVaccineLongNote.BarCodeReference = _barcodeNumber;
                    _dalroLiaVaccineLongNote.ImageReference = _photoReference;
                    _dalroLiaVaccineLongNote.ClinicianName = _clinicianName;
                    _dalroLiaVaccineLongNote.DoctorHospital = _doctorHospital;
                    longNoteJson = JsonConvert.SerializeObject(_dalroLiaVaccineLongNote);


                    // The vaccine note's short text is the vaccine label, and the note is tied to
                    // the booking transaction id; DalroLiaVaccinationsViewModel later fetches it
                    // by that id and the same note type.
                    _userAddNoteResult = _userManagementService.AddNote(
                        _userProfileStore.AccessToken,
                        SelectedVaccineText,
                        longNoteJson,
                        (int)NoteTypes.Vaccination,
                        _parkingCreateBookingResult.BookingResponse.TransactionId,
                        -1);

                    // Returning here keeps the failed result, so ProcessParkingCreateBookingResult
                    // shows its Result text and no tracking note is sent.
                    if (!_userAddNoteResult.Success) { return; }

                    string longNoteJson2 = "";
                    // The tracking note records the vaccine id, coordinates and time, and is tied
                    // to the user id rather than to the booking.
                    _dalroLiaTrackLongNote = new DalroLiaTrackLongNote();
                    _dalroLiaTrackLongNote.TrackingTypeId = _selectedVaccineId;
                    _dalroLiaTrackLongNote.Latitude = Latitude;
                    _dalroLiaTrackLongNote.Longitude = Longitude;
                    _dalroLiaTrackLongNote.TrackingDateTime = DateTime.Now;
                    longNoteJson2 = JsonConvert.SerializeObject(_dalroLiaTrackLongNote);

                    // The second note overwrites _userAddNoteResult. It is only sent after the
                    // first note succeeded, so a failure of either note is checked afterwards.
                    _userAddNoteResult = _userManagementService.AddNote(
                        _userProfileStore.AccessToken,
                        PostCodePlace,
                        longNoteJson2,
                        (int)NoteTypes.Medisynq_user_tracking,
                        _userProfileStore.UserId,
                        -1);
                }
            }
            catch (Exception e)
            {
                // Any exception, even one thrown after the booking succeeded, marks the booking as
                // failed with the exception message, which ProcessParkingCreateBookingResult then
                // shows.
                _parkingCreateBookingResult.Success = false;
                _parkingCreateBookingResult.Result = e.Message;
            }             
        }

        /// <summary>
        /// Runs after the background save. When both results succeed, it updates the local lists
        /// and opens the confirmation page. A failed booking shows the booking message; any other
        /// failure shows the note message.
        /// </summary>
        private void ProcessParkingCreateBookingResult()
        {
            _bookingInProgress = false;
            // This local shadows the field. Rates are looked up by the vaccine id kept in
            // Quantity, so that id must be a valid index into DalroLiaRates.
            DalroLiaRates _dalroLiaRates = new DalroLiaRates();
            if (_parkingCreateBookingResult.Success && _userAddNoteResult.Success)
            {
                //Successfully purchased parking

                _userProfileStore.ParkingSessions.Insert(0, new ParkingSessionBasic //Makes a template of the Parking Session with information given
                {
                    TransactionId = _parkingCreateBookingResult.BookingResponse.TransactionId,
                    ParkingLocationCode = _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Reference,
                    OrderReference = _parkingCreateBookingResult.BookingResponse.OrderReference,
                    ParkingLocationId = _userProfileStore.RequestedParkingSessionDetails.LocationDetails.LocationId,
                    Quantity = _userProfileStore.RequestedParkingSessionDetails.Quantity,
                    RateTypeId = _userProfileStore.RequestedParkingSessionDetails.RateTypeId,
                    VehicleId = _userProfileStore.RequestedParkingSessionDetails.VehicleId,
                    ParkingLocationName = _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Name,
                    Duration = "",
                    Start = _parkingCreateBookingResult.BookingResponse.StartTime,
                    Expiry = _parkingCreateBookingResult.BookingResponse.EndTime,
                    PaymentDateTime = DateTime.Now,
                    Vehicles = "",
                    IsActiveImage = "res:lorvonia_icon_72_active",
                    TotalCost = "",
                    DurationAndCost = "",
                    TotalCostDecimal = _parkingCreateBookingResult.BookingResponse.PriceWithAdminCharges,
                    PreviousTransactionId = _parkingCreateBookingResult.BookingResponse.Extension ? 1 : -1, //Extension on bool, gives Prev TransId
                    StartLabel = "",
                    EndLabel = "",
                    ProductTypeId = (int)ProductTypes.Medisynq,
                    TransactionStatusId = (int)BookingStatus.Active,
                    RateTypeName = _dalroLiaRates[_userProfileStore.RequestedParkingSessionDetails.Quantity].Name,
                });

                // The tracking entry is added locally with NoteId -1 and the booking's transaction
                // id, at the front of the list like the session above.
                _userProfileStore.DalroLiaTrackingSessions.Insert(0, new DalroLiaTrackNote
                {
                    NoteId = -1,
                    DateAdded = _dalroLiaTrackLongNote.TrackingDateTime,
                    ReferenceRecordId = _parkingCreateBookingResult.BookingResponse.TransactionId,
                    ShortNote = PostCodePlace,
                    LongNote = _dalroLiaTrackLongNote
                });

                // Clearing the location, barcode and photo stops them from carrying over to the next recording.
                PostCodePlace = "";
                // The vaccine choice and the clinic and clinician values are not cleared here.
                _barcodeNumber = null;
                _photoByteData = null;
                _photoReference = null;
                // The generic web view is configured on the store first, and the launch below then
                // shows that page.
                _userProfileStore.SetGenericWebView("Record vaccination", false, "https://mobile.healthapp.example/app/dalrolia/vaccination_recorded.htm", "", "", 0, "", MainViews.Undefined);
                Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromLeft, MainViews.Undefined, -1);
            }
            else if (!_parkingCreateBookingResult.Success)
            {
                // Result holds either the service's message or an exception message set in
                // SubmitResultAsync.
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder { Title = "Record vaccination", Message = _parkingCreateBookingResult.Result, AlertType = AlertTypes.Error }, null);
            }
            else
            {
                // Reached when the booking succeeded but a note failed; the message comes from
                // whichever AddNote call ran last.
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder { Title = "Record vaccination", Message = _userAddNoteResult.Result, AlertType = AlertTypes.Error }, null);
            }

            Mvx.Resolve<IBusyIndicator>().HideBusy();
        }
    }
}
