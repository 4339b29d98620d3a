/*
 * Records a user's home test result and saves it to a backend. The user sets result flags, picks a
 * reason and symptoms from list popups, chooses a location through the map search view, and enters
 * clinic details plus an optional barcode and photo. VerifyResultCommand turns the flags and the
 * stored test type into a rate and shows that rate's response text. SubmitResultCommand validates
 * the inputs and asks for confirmation; on OK it creates a booking and adds two notes on a worker
 * thread, then returns to the caller's context to update history, reset the inputs and show a
 * follow-up alert or web page. State is shared through _userProfileStore and the cached result
 * objects, and submit uses whatever _testResultRate holds, which stays Sofia_Invalid until
 * VerifyResult succeeds.
 */
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.API;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Local;
using System;
using System.Collections.Generic;
using Lorvonia.Core.Enums;
using Lorvonia.Core.Services;
using Lorvonia.Core.UiHelpers;
using System.Linq;
using Cirrious.CrossCore;
using Newtonsoft.Json; 

namespace Lorvonia.Core.ViewModels
{
    /// <summary>
    /// Screen state for one test entry. It also implements ICacheableViewModel, so the same
    /// instance, with its selections and button coordinates, can outlive a single display.
    /// </summary>
    public class SofiaTestNewTestViewModel : MvxViewModel , ICacheableViewModel
    {      
        /// <summary>
        /// Reads and writes the map search description held in the shared profile store. The getter
        /// returns a placeholder only when that text is exactly empty, so null passes through as
        /// null. CheckSubmitResult tests the store value, not this property, so the placeholder
        /// never counts as a chosen location.
        /// </summary>
        public string PostCodePlace
        {
            get
            {
                if (_userProfileStore.MapSearchDescription =="") return "Select location";
                return _userProfileStore.MapSearchDescription;
            }
            set
            {
                _userProfileStore.MapSearchDescription = value;
                RaisePropertyChanged(() => PostCodePlace);
            }
        }
        /// <summary>
        /// Set by the view and invoked with true at the end of a successful VerifyResult.
        /// VerifyResult calls it without a null check, so the view must assign it before
        /// VerifyResultCommand can run.
        /// </summary>
        private EventHandler<bool> _setResultButtonsCallback = null;

        // Results
        private bool _resultP;
        private bool _resultN;
        private bool _resultI;
        /// <summary>
        /// Empty or null means no barcode was scanned, which makes CheckSubmitResult show the
        /// longer warning before saving.
        /// </summary>
        private string _barcodeNumber;
        private string _photoReference;
        /// <summary>
        /// Raw image bytes, where null means no photo. SubmitResultAsync uploads them only after
        /// the booking succeeds, and a successful save sets them back to null.
        /// </summary>
        private byte[] _photoByteData;
        private string _doctorHospital;
        private string _clinicianName;
        /// <summary>
        /// Response text of the chosen rate, set by VerifyResult and raised so the view shows it.
        /// </summary>
        private string _verifyResultText;

        // Commands
        private IMvxCommand _verifyResultCommand;
        private IMvxCommand _submitResultCommand;
        private IMvxCommand _reasonButtonCommand;
        private IMvxCommand _symptomsButtonCommand;
        private IMvxCommand _locationButtonCommand;
        private string _selectedReasonText;
        private string _selectedSymptomsText;

        // Others
        private int _buttonWidth;
        private int _buttonSymptomsX;
        private int _buttonSymptomsY;
        private int _buttonReasonX;
        private int _buttonReasonY;
        private int _buttonVerifyX;
        private int _buttonVerifyY;
        /// <summary>
        /// -1 means no reason chosen yet, and CheckSubmitResult refuses to continue while it stays
        /// -1. ReasonButtonCallBack replaces it with the chosen item's DalroLiaReasonId.
        /// </summary>
        private int _selectedReasonId = -1;

        // services
        private readonly IParkingService _parkingService;
        private readonly IUserProfileStore _userProfileStore;
        private readonly IUserManagementService _userManagementService;

        // local stuff
        private DalroLiaRatesEnum _testResultRate;
        /// <summary>
        /// Indexed by the integer value of DalroLiaRatesEnum, both in VerifyResult for the response
        /// text and in SubmitResultAsync for the booking quantity.
        /// </summary>
        private List<DalroLiaRate> _dalroLiaRates;
        /// <summary>
        /// Blocks a second submit while one is running. SubmitResult sets it to true, and
        /// ProcessParkingCreateBookingResult clears it on success and on failure.
        /// </summary>
        private bool _bookingInProgress = false;
        /// <summary>
        /// Holds each symptom's Selected flag between popups. The popup shows these flags as its
        /// starting state, and SubmitResultAsync copies only the selected ids into the notes.
        /// </summary>
        private DalroLiaSymptoms _dalroLiaSymptoms;
        private DalroLiaReasons _dalroLiaReasons;

        /// <summary>
        /// The four result objects are created lazily in SubmitResult before the worker starts.
        /// This way the catch block in SubmitResultAsync and ProcessParkingCreateBookingResult
        /// always have an instance to read, even when the service call throws first.
        /// </summary>
        private ParkingCreateBookingResult _parkingCreateBookingResult;
        private DalroLiaResultLongNote _dalroLiaResultLongNote;
        private UserAddNoteResult _userAddNoteResult;
        private DalroLiaTrackLongNote _dalroLiaTrackLongNote;          

        /// <summary>
        /// Receives the three services by injection. Everything else is resolved through Mvx when
        /// it is needed.
        /// </summary>
        public SofiaTestNewTestViewModel(IParkingService parkingService, IUserProfileStore userProfileStore, IUserManagementService userManagementService)
        {
            _parkingService = parkingService;
            _userProfileStore = userProfileStore;
            _userManagementService = userManagementService;

            ResultP = false;
            ResultN = false;
            ResultI = false;
            _setResultButtonsCallback = null;
            // Default rate until VerifyResult sets one from the result flags.
            _testResultRate = DalroLiaRatesEnum.Sofia_Invalid;

            // These fields have no initializers, so the null checks always pass here and fresh
            // lists are built for every new instance.
            if (_dalroLiaRates == null) _dalroLiaRates = (new DalroLiaRates());
            if (_dalroLiaSymptoms == null) _dalroLiaSymptoms = (new DalroLiaSymptoms());
            if (_dalroLiaReasons == null) _dalroLiaReasons = (new DalroLiaReasons());

            SelectedSymptomsText = "Symptoms";
            SelectedReasonText = "Reason";
            _bookingInProgress = false;

            _selectedReasonId = -1;
            _photoByteData = null;

            // Ask for notification permission
            Mvx.Resolve<INotifications>().RequestLocalPermissions();            
        }
        /// <summary>
        /// Written by the view after a photo is taken. CheckSubmitResult treats null as "no photo".
        /// </summary>
        public byte[] PhotoByteData { get { return _photoByteData; }  set { _photoByteData = value; } }

        public int ButtonWidth
        {
            get { return _buttonWidth; }
            set { _buttonWidth = value; }
        }
        public int ButtonSymptomsX
        {
            get { return _buttonSymptomsX; }
            set { _buttonSymptomsX = value; }
        }
        public int ButtonSymptomsY
        {
            get { return _buttonSymptomsY; }
            set { _buttonSymptomsY = value; }
        }
        public int ButtonReasonX
        {
            get { return _buttonReasonX; }
            set { _buttonReasonX = value; }
        }
        public int ButtonReasonY
        {
            get { return _buttonReasonY; }
            set { _buttonReasonY = value; }
        }
        public int ButtonVerifyX
        {
            get { return _buttonVerifyX; }
            set { _buttonVerifyX = value; }
        }
        public int ButtonVerifyY
        {
            get { return _buttonVerifyY; }
            set { _buttonVerifyY = value; }
        }

        /// <summary>
        /// Write-only: only VerifyResult reads the stored handler.
        /// </summary>
        public EventHandler<bool> SetResultButtonsCallback
        {
            set { _setResultButtonsCallback = value; }
        }
        /// <summary>
        /// Raises a change notification because VerifyResult sets it through this property. Its
        /// integer value is also used as an index into the rate list.
        /// </summary>
        public DalroLiaRatesEnum TestResultRate
        {
            get { return _testResultRate; }
            set { _testResultRate = value; RaisePropertyChanged(() => TestResultRate); }
        }
        /// <summary>
        /// Flags without change notification. VerifyResult reads the backing fields in the order P,
        /// N, I, so if more than one is set, the first one in that order wins.
        /// </summary>
        public bool ResultP
        {
            get { return _resultP; }
            set { _resultP = value; }
        }
        public bool ResultN
        {
            get { return _resultN; }
            set { _resultN = value; }
        }
        public bool ResultI
        {
            get { return _resultI; }
            set { _resultI = value; }
        }
        public string DoctorHospital
        {
            get { return _doctorHospital; }
            set { _doctorHospital = value; }
        }
        public string ClinicianName
        {
            get { return _clinicianName; }
            set { _clinicianName = value; }
        }
        public string BarcodeNumber
        {
            get { return _barcodeNumber; }
            set { _barcodeNumber = value; }
        }
        public string PhotoReference
        {
            get { return _photoReference; }
            set { _photoReference = value; }
        }
        public string VerifyResultText
        {
            get { return _verifyResultText; }
            set { _verifyResultText = value; RaisePropertyChanged(() => VerifyResultText); }
        }
        public string SelectedSymptomsText
        {
            get { return _selectedSymptomsText; }
            set { _selectedSymptomsText = value; RaisePropertyChanged(() => SelectedSymptomsText); }
        }
        public string SelectedReasonText
        {
            get { return _selectedReasonText; }
            set { _selectedReasonText = value; RaisePropertyChanged(() => SelectedReasonText); }
        }

        /// <summary>
        /// Each command is created on the first get and cached, so bindings always receive the same
        /// instance.
        /// </summary>
        public IMvxCommand VerifyResultCommand
        {
            get { _verifyResultCommand = _verifyResultCommand ?? new MvxCommand(VerifyResult); return _verifyResultCommand; }

        }
        public IMvxCommand SubmitResultCommand
        {
            get { _submitResultCommand = _submitResultCommand ?? new MvxCommand(CheckSubmitResult); return _submitResultCommand; }
        }
        public IMvxCommand SymptomsButtonCommand
        {
            get { _symptomsButtonCommand = _symptomsButtonCommand ?? new MvxCommand(SymptomsButtonClicked); return _symptomsButtonCommand; }
        }
        public IMvxCommand LocationButtonCommand
        {
            get { _locationButtonCommand = _locationButtonCommand ?? new MvxCommand(LocationButtonClicked); return _locationButtonCommand; }
        }

        /// <summary>
        /// The map search view reports back through the store's MapCallBack, so the callback is
        /// registered before the view launches. The return view is set to Undefined, and
        /// SofiaTestNewTest is passed as the view to launch from.
        /// </summary>
        private void LocationButtonClicked()
        {
            _userProfileStore.MapCallBack = MapCallback;
            _userProfileStore.MapSearchReturnView = MainViews.Undefined;
            Mvx.Resolve<IPresenter>().LaunchView(MainViews.MapSearch, SlideMode.FromRight, MainViews.SofiaTestNewTest, -1);
        }
        /// <summary>
        /// Going through PostCodePlace raises the change for the label. The stored latitude and
        /// longitude later replace the device position in SubmitResultAsync whenever they are
        /// non-zero.
        /// </summary>
        public void MapCallback(object sender, MapSearchResult e)
        {
            PostCodePlace = e.Description;
            _userProfileStore.MapSearchLatitude = e.Latitude;
            _userProfileStore.MapSearchLongitude  = e.Longitude;
        }


        /// <summary>
        /// Each popup item carries the symptom's current Selected flag, so earlier choices appear
        /// already ticked. The popup is positioned with the verify button's X, Y and the shared
        /// width. The final true, against false in the reason popup, goes with this callback
        /// reading multiItemsSelected.
        /// </summary>
        private void SymptomsButtonClicked()
        {
            ListPopupBuilder listPopupBuilder = new ListPopupBuilder();
            listPopupBuilder.Title = "Symptoms";
            listPopupBuilder.ListItems = _dalroLiaSymptoms.Select(i => new ListItem(i.Name, i.DalroLiaSymptomId, IconTypes.None, i.Selected)).ToList();
            listPopupBuilder.X = _buttonVerifyX;
            listPopupBuilder.Y = _buttonVerifyY;
            listPopupBuilder.Width = _buttonWidth;
            listPopupBuilder.Centred = false;
            listPopupBuilder.NumberLabelRows = 1;
            Mvx.Resolve<IListPopup>().DisplayListPopup(this, listPopupBuilder, SymptomsButtonCallBack, true);
        }
        /// <summary>
        /// Clears every flag and then sets only the returned ones, so deselected items are dropped.
        /// For example, if the popup returns 0 and 2, entries 0 and 2 become selected and the label
        /// reads "2 symptoms".
        /// </summary>
        public void SymptomsButtonCallBack(object sender, ListPopupResult e)
        {
            for (int i = 0; i < _dalroLiaSymptoms.Count; i++)
            {
                _dalroLiaSymptoms[i].Selected = false;
            }
            foreach (long longItem in e.multiItemsSelected)
            {
                // The returned value is used as a list index, not as DalroLiaSymptomId. This holds
                // only while the ids given to the popup match the list positions.
                var itemIndex = (int)longItem;
                _dalroLiaSymptoms[itemIndex].Selected = true;
            }
            // Zero selections still count as an answer and show "No symptoms", not the initial
            // "Symptoms" label.
            if (e.multiItemsSelected.Count == 0) SelectedSymptomsText = "No symptoms";
            else if (e.multiItemsSelected.Count == 1) SelectedSymptomsText = "1 symptom";
            else SelectedSymptomsText = e.multiItemsSelected.Count.ToString() + " symptoms";           
        }

        public IMvxCommand ReasonButtonCommand
        {
            get { _reasonButtonCommand = _reasonButtonCommand ?? new MvxCommand(ReasonButtonClicked); return _reasonButtonCommand; }
        }
        /// <summary>
        /// Single-choice list built from the reason list. No item is preselected, so the earlier
        /// choice is not shown as ticked.
        /// </summary>
        private void ReasonButtonClicked()
        {
            ListPopupBuilder listPopupBuilder = new ListPopupBuilder();
            listPopupBuilder.Title = "Reasons";
            listPopupBuilder.ListItems = _dalroLiaReasons.Select(i => new ListItem(i.Name, i.DalroLiaReasonId, IconTypes.None, false)).ToList();
            listPopupBuilder.X = _buttonVerifyX;
            listPopupBuilder.Y = _buttonVerifyY;
            listPopupBuilder.Width = _buttonWidth;
            listPopupBuilder.Centred = false;
            listPopupBuilder.NumberLabelRows = 1;
            Mvx.Resolve<IListPopup>().DisplayListPopup(this, listPopupBuilder, ReasonButtonCallBack, false);
        }
        /// <summary>
        /// For example, if itemSelected is 3, the label becomes the text of the fourth reason and
        /// _selectedReasonId becomes that reason's own id. An out-of-range index would throw here.
        /// </summary>
        public void ReasonButtonCallBack(object sender, ListPopupResult e)
        {
            // itemSelected is used as a position in _dalroLiaReasons. The id stored comes from
            // that item, not from the popup.
            _selectedReasonText = _dalroLiaReasons[e.itemSelected].ToString();
            SelectedReasonText = _dalroLiaReasons[e.itemSelected].ToString();
            _selectedReasonId = _dalroLiaReasons[e.itemSelected].DalroLiaReasonId;      
        }

        /// <summary>
        /// Closes this view model whichever button is pressed on an alert that uses it as callback.
        /// </summary>
        public void AlertCallBack(object sender, AlertPopupResult e)
        {
            Close(this);
        }

        /// <summary>
        /// The test type comes from the profile store, not from this screen. For example, type 2
        /// with only N set gives Lyra_Negative, and the text shown is the Response of the rate at
        /// that enum's integer position.
        /// </summary>
        private void VerifyResult()
        {
            // Test type 1 maps to the Sofia rates and 2 to the Lyra rates. Any other value, or no
            // result flag set, stops here with an error, before the result text or buttons change.
            if (_userProfileStore.QukTest_TestType == 1 && (_resultP || _resultN || _resultI))
            {
                // P is checked before N, and N before I.
                if (_resultP) TestResultRate = DalroLiaRatesEnum.Sofia_Positive;
                else if (_resultN) TestResultRate = DalroLiaRatesEnum.Sofia_Negative;
                else if (_resultI) TestResultRate = DalroLiaRatesEnum.Sofia_Invalid;
            }
            else if (_userProfileStore.QukTest_TestType == 2 && (_resultP || _resultN || _resultI))
            {
                if (_resultP) TestResultRate = DalroLiaRatesEnum.Lyra_Positive;
                else if (_resultN) TestResultRate = DalroLiaRatesEnum.Lyra_Negative;
                else if (_resultI) TestResultRate = DalroLiaRatesEnum.Lyra_Invalid;
            }
            else
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this,
                                new AlertPopupBuilder()
                                {
                                    Title = "Record test",
                                    Message = "Please specify your test result.",
                                    AlertType = AlertTypes.Error,
                                }, null);
                return;
            }     
            
            // The rate list is indexed by the enum's integer value, so the order of DalroLiaRates
            // must match the numbering of DalroLiaRatesEnum.
            VerifyResultText = _dalroLiaRates[(int)TestResultRate].Response;
            // Runs only after a rate was chosen, so the view is told to change its buttons just
            // when a result is valid.
            _setResultButtonsCallback(this, true);
        }
        /// <summary>
        /// Checks run in a fixed order: reason, clinic name, clinician name, location. The first
        /// one that fails shows its error and stops, so only one message appears per tap. Once all
        /// pass, a confirmation is shown, and its callback decides whether to save.
        /// </summary>
        private void CheckSubmitResult()
        {
            if (_bookingInProgress) return;

            if (_selectedReasonId == -1)
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this,
                                new AlertPopupBuilder()
                                {
                                    Title = "Record test",
                                    Message = "Please specify a reason from the list.",
                                    AlertType = AlertTypes.Error,
                                }, null);
                return;
            }
            if (string.IsNullOrEmpty(_doctorHospital))
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this,
                   new AlertPopupBuilder()
                   {
                       Title = String.Format("{0} Tracking", "Lakeside Permits"),
                       Message = "Please specify the clinic name.",
                       AlertType = AlertTypes.Error,
                   }, null);
                return;
            }
            if (string.IsNullOrEmpty(_clinicianName))
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this,
                   new AlertPopupBuilder()
                   {
                       Title = String.Format("{0} Tracking", "Lakeside Permits"),
                       Message = "Please specify the clinician name who performed your test.",
                       AlertType = AlertTypes.Error,
                   }, null);
                return;
            }
            if (string.IsNullOrEmpty(_userProfileStore.MapSearchDescription))
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this,
                   new AlertPopupBuilder()
                   {
                       Title = String.Format("{0} Tracking", "Lakeside Permits"),
                       Message = "Please specify postcode or location detail.",
                       AlertType = AlertTypes.Error,
                   }, null);
                return;
            }

            AlertPopupBuilder alertPopupBuilder = new AlertPopupBuilder();

            // A missing barcode or a missing photo, either alone, selects the longer wording. Both
            // wordings use the same buttons and callback, so they differ only in their message.
            if (string.IsNullOrEmpty(_barcodeNumber) || _photoByteData == null)
            {
                alertPopupBuilder.Title = "Record test";
                alertPopupBuilder.Message = "You have not scanned your bar-code and provided a photo of your test to keep an accurate record." +
                    "\n\nBy saving this test result, you confirm that the information you have provided is accurate." +
                    "\n\nClick OK to proceed without attaching else click Cancel";
                alertPopupBuilder.MessageCenter = true;
                alertPopupBuilder.Button1Text = "OK";
                alertPopupBuilder.Button2Text = "Cancel";
                alertPopupBuilder.AlertType = AlertTypes.Question;
                alertPopupBuilder.MessageTextSize = AlertTextSizes.Standard;

                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, alertPopupBuilder, AlertAttachmentCallback);
            }
            else
            {  
                alertPopupBuilder.Title = "Record test";
                alertPopupBuilder.Message = "By saving this test result, you confirm that the information you have provided is accurate." + "\n\nClick OK to proceed";
                alertPopupBuilder.MessageCenter = true;
                alertPopupBuilder.Button1Text = "OK";
                alertPopupBuilder.Button2Text = "Cancel";
                alertPopupBuilder.AlertType = AlertTypes.Question;
                alertPopupBuilder.MessageTextSize = AlertTextSizes.Standard;
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, alertPopupBuilder, AlertAttachmentCallback);
            }        
        }
        /// <summary>
        /// Button 2 is Cancel. Any other value goes on to save.
        /// </summary>
        public void AlertAttachmentCallback(object sender, AlertPopupResult e)
        {
            if (e.ButtonSelected.Equals(2)) return;

            SubmitResult();           
        }

        /// <summary>
        /// Because this is async void, exceptions here are not observed by the caller. The worker's
        /// own try/catch stores failures in _parkingCreateBookingResult instead. The await resumes
        /// on the captured synchronization context, so ProcessParkingCreateBookingResult runs back
        /// on the calling context after the busy indicator is hidden.
        /// </summary>
        private async void SubmitResult()
        {
            _parkingCreateBookingResult = _parkingCreateBookingResult ?? new ParkingCreateBookingResult();
            _dalroLiaResultLongNote = _dalroLiaResultLongNote ?? new DalroLiaResultLongNote();
            _userAddNoteResult = _userAddNoteResult ?? new UserAddNoteResult();
            _dalroLiaTrackLongNote = _dalroLiaTrackLongNote ?? new DalroLiaTrackLongNote();
            _bookingInProgress = true;  
            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Saving result ... Please wait");

            await System.Threading.Tasks.Task.Factory.StartNew(() => SubmitResultAsync());
            Mvx.Resolve<IBusyIndicator>().HideBusy();

            ProcessParkingCreateBookingResult();        
        }

        /// <summary>
        /// Runs on a thread-pool task and only writes results to fields. The order matters: booking
        /// first, then photo upload, then the result note, then the tracking note. Each later step
        /// needs the booking response or the earlier success.
        /// </summary>
        private void SubmitResultAsync() // called in Async 
        {
            try
            {
                double longitude = Mvx.Resolve<IGeoData>().longitude; // user current location
                double latitude = Mvx.Resolve<IGeoData>().latitude; // user current location

                // user has searched for specific location
                if (_userProfileStore.MapSearchLongitude != 0) longitude = _userProfileStore.MapSearchLongitude;
                if (_userProfileStore.MapSearchLatitude != 0) latitude = _userProfileStore.MapSearchLatitude;

                // test type
                if (_userProfileStore.QukTest_TestType == 1)
                {
                    // Test types 1 and 2 set the location reference and id. Any other type keeps
                    // whatever the store already held.
                    _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Reference = "SOFIA";
                    _userProfileStore.RequestedParkingSessionDetails.LocationDetails.LocationId = 545;
                }
                if (_userProfileStore.QukTest_TestType == 2)
                {
                    _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Reference = "LYRA";
                    _userProfileStore.RequestedParkingSessionDetails.LocationDetails.LocationId = 550;
                }  
                
                _userProfileStore.RequestedParkingSessionDetails.StartDateTime = DateTime.Now;
                // The booking quantity comes from the rate chosen by VerifyResult.
                // ProcessParkingCreateBookingResult later compares this quantity with the enum
                // values to choose the follow-up.
                _userProfileStore.RequestedParkingSessionDetails.Quantity = _dalroLiaRates[(int)_testResultRate].Quantity;  // Quantity holds result type
                _userProfileStore.RequestedParkingSessionDetails.RateTypeId = 1;
                _userProfileStore.RequestedParkingSessionDetails.VehicleId = 8;
                _userProfileStore.RequestedParkingSessionDetails.PaymentCardId = 3;

                // All booking arguments are read back from the store fields set just above, so the
                // saved session and the sent request stay the same.
                _parkingCreateBookingResult = _parkingService.CreateBooking(_userProfileStore.AccessToken, _userProfileStore.RequestedParkingSessionDetails.LocationDetails.LocationId, _userProfileStore.RequestedParkingSessionDetails.StartDateTime,
                    _userProfileStore.RequestedParkingSessionDetails.Quantity, _userProfileStore.RequestedParkingSessionDetails.RateTypeId, _userProfileStore.RequestedParkingSessionDetails.VehicleId, _userProfileStore.RequestedParkingSessionDetails.PaymentCardId,
                    -1, latitude, longitude, null, false);

                // Success?
                if (_parkingCreateBookingResult.Success)
                {
                    // if user has an image, save it in cloud
                    if (_photoByteData != null)
                    {
                        // The uploaded file name comes from the order reference; for example,
                        // order "AB12" gives "AB12.jpg". The value returned by the upload becomes
                        // the ImageReference in the result note.
                        var cloudFileStorageService = new CloudFileStorageService();
                        _photoReference = cloudFileStorageService.UploadFile(_photoByteData, new CloudFileStorageMetaData()
                        {
                            fileExtension = "jpeg", 
                            fileMimeType = "image/jpeg", 
                            fileName = _parkingCreateBookingResult.BookingResponse.OrderReference + ".jpg", 
                            fileSizeInBytes = _photoByteData.Length
                        });
                    }

                    var serialisedObject = "";

                    // A fresh note is built for each submit. Its TrackingTypeId is the rate's
                    // integer value, and the symptoms are reduced to their ids with empty names.
                    _dalroLiaResultLongNote = new DalroLiaResultLongNote();
                    _dalroLiaResultLongNote.TrackingTypeId = (int)TestResultRate;
                    _dalroLiaResultLongNote.Latitude = latitude;
                    _dalroLiaResultLongNote.Longitude = longitude;
                    _dalroLiaResultLongNote.LocaitonName = PostCodePlace;
                    _dalroLiaResultLongNote.DalroLiaReasonId = _selectedReasonId;
                    _dalroLiaResultLongNote.BarCodeReference = _barcodeNumber;
                    _dalroLiaResultLongNote.DoctorHospital = _doctorHospital;
                    _dalroLiaResultLongNote.ClinicianName = _clinicianName;
                    _dalroLiaResultLongNote.ImageReference = _photoReference;
                    foreach (var symptom in _dalroLiaSymptoms) // only add selected symptoms
                    {
                        if (symptom.Selected) _dalroLiaResultLongNote.Symptoms.Add(new DalroLiaSymptom(symptom.DalroLiaSymptomId,"",false));
                    }
                    // Json.NET turns the note into the long-note text that AddNote sends.
                    serialisedObject = JsonConvert.SerializeObject(_dalroLiaResultLongNote);

                    // The first note uses the reason label as its short text and is attached to
                    // the new booking's transaction id.
                    _userAddNoteResult = _userManagementService.AddNote(_userProfileStore.AccessToken,
                        SelectedReasonText,
                        serialisedObject,
                        (int)NoteTypes.Sofia_test,
                        _parkingCreateBookingResult.BookingResponse.TransactionId,
                        -1);
                    // If this note fails, the tracking note is never sent. The failed result stays
                    // in _userAddNoteResult, so its Result message is what the error alert shows.
                    if (!_userAddNoteResult.Success) return;

                    serialisedObject = "";
                    _dalroLiaTrackLongNote = new DalroLiaTrackLongNote();
                    _dalroLiaTrackLongNote.TrackingTypeId = (int)TestResultRate;
                    _dalroLiaTrackLongNote.Latitude = latitude;
                    _dalroLiaTrackLongNote.Longitude = longitude;
                    _dalroLiaTrackLongNote.LocaitonName = PostCodePlace;
                    // This timestamp is later reused as DateAdded for the locally stored tracking
                    // session.
                    _dalroLiaTrackLongNote.TrackingDateTime = DateTime.Now;
                    foreach (var symptom in _dalroLiaSymptoms) // only add selected symptoms to new local object;
                    {
                        if (symptom.Selected) _dalroLiaTrackLongNote.Symptoms.Add(new DalroLiaSymptom(symptom.DalroLiaSymptomId, "",false));
                    }
                    serialisedObject = JsonConvert.SerializeObject(_dalroLiaTrackLongNote);

                    // The second note holds the tracking record and is attached to the user id.
                    // It runs only when the first note succeeded, and its result then replaces the
                    // first note's result for the check afterwards.
                    _userAddNoteResult = _userManagementService.AddNote(_userProfileStore.AccessToken,
                        PostCodePlace,
                        serialisedObject,
                        (int)NoteTypes.Medisynq_user_tracking,
                        _userProfileStore.UserId,
                        -1);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one after the booking already succeeded, such as during
                // upload or a note, marks the booking as failed. The exception message is then
                // shown to the user as the booking error.
                _parkingCreateBookingResult.Success = false;
                _parkingCreateBookingResult.Result = ex.Message;
                return;
            }            
        }

        /// <summary>
        /// Clears the in-progress flag first, so a failed save can be retried. The outcome counts
        /// as success only when both the booking and the last note call succeeded. A fresh rate
        /// list is built here to look up the rate name by quantity.
        /// </summary>
        private void ProcessParkingCreateBookingResult() // called in Main thread 
        {          
            _bookingInProgress = false;       
            var localDalroLiaRates = new DalroLiaRates();

            // Success!? 
            if (_parkingCreateBookingResult.Success && _userAddNoteResult.Success)
            {
                // add to parking history
                _userProfileStore.ParkingSessions.Insert(0, new ParkingSessionBasic()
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
                    PreviousTransactionId = _parkingCreateBookingResult.BookingResponse.Extension ? 1 : -1,
                    StartLabel = "",
                    EndLabel = "",
                    ProductTypeId = 5,
                    TransactionStatusId = 4,
                    RateTypeName = localDalroLiaRates[_userProfileStore.RequestedParkingSessionDetails.Quantity].Name
                });

                // add to dalrolia result persist object
                _userProfileStore.DalroLiaTrackingSessions.Insert(0, new DalroLiaTrackNote()
                {
                    NoteId = -1,
                    DateAdded = _dalroLiaTrackLongNote.TrackingDateTime,
                    ReferenceRecordId = _parkingCreateBookingResult.BookingResponse.TransactionId,
                    ShortNote = PostCodePlace,
                    LongNote = _dalroLiaTrackLongNote
                });

                // reset for future tests
                ResultP = false;
                ResultN = false;
                ResultI = false;
                PostCodePlace = "";
                _barcodeNumber = null;
                _photoByteData = null;
                _photoReference = null;

                // invalid result
                if (_userProfileStore.RequestedParkingSessionDetails.Quantity == DalroLiaRatesEnum.Sofia_Invalid.GetHashCode())
                {
                    Mvx.Resolve<IAlertPopup>().DisplayAlert(this,
                                new AlertPopupBuilder()
                                {
                                    Title = "Record test",
                                    Message = "Result saved successfully. As this test was invalid, you need to re-test to obtain a valid reading.",
                                    AlertType = AlertTypes.Info,
                                }, null);
                }
                // NEGATIVE 
                else if (_userProfileStore.RequestedParkingSessionDetails.Quantity == DalroLiaRatesEnum.Sofia_Negative.GetHashCode())
                {
                    SetUpNegativeResultNotifications();
                    _userProfileStore.SetGenericWebView("Sofia Negative result", false, "https://mobile.testinfo.example/app/dalrolia/sofia_negative_result.htm", "", "", 0, "", MainViews.Undefined);
                    Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromLeft, MainViews.Undefined, -1);
                }
                // POSTIVE
                else if (_userProfileStore.RequestedParkingSessionDetails.Quantity == DalroLiaRatesEnum.Sofia_Positive.GetHashCode())
                {
                    SetUpPositiveResultNotifications();
                    _userProfileStore.SetGenericWebView("Sofia Positive result", false, "https://mobile.testinfo.example/app/dalrolia/sofia_postive_result.htm", "", "", 0, "", MainViews.Undefined);
                    Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromLeft, MainViews.Undefined, -1);
                }
                // invalid result
                else if (_userProfileStore.RequestedParkingSessionDetails.Quantity == DalroLiaRatesEnum.Lyra_Invalid.GetHashCode())
                {
                    Mvx.Resolve<IAlertPopup>().DisplayAlert(this,
                                new AlertPopupBuilder()
                                {
                                    Title = "Record test",
                                    Message = "Result saved successfully. As this test was invalid, you need to re-test to obtain a valid reading.",
                                    AlertType = AlertTypes.Info,
                                }, null);
                }
                // NEGATIVE 
                else if (_userProfileStore.RequestedParkingSessionDetails.Quantity == DalroLiaRatesEnum.Lyra_Negative.GetHashCode())
                {
                    SetUpNegativeResultNotifications();
                    _userProfileStore.SetGenericWebView("Lyra Negative result", false, "https://mobile.testinfo.example/app/dalrolia/lyra_negative_result.htm", "", "", 0, "", MainViews.Undefined);
                    Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromLeft, MainViews.Undefined, -1);
                }
                // POSTIVE
                else if (_userProfileStore.RequestedParkingSessionDetails.Quantity == DalroLiaRatesEnum.Lyra_Positive.GetHashCode())
                {
                    SetUpPositiveResultNotifications();
                    _userProfileStore.SetGenericWebView("Lyra Positive result", false, "https://mobile.testinfo.example/app/dalrolia/lyra_postive_result.htm", "", "", 0, "", MainViews.Undefined);
                    Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromLeft, MainViews.Undefined, -1);
                }
            }
            else
            {
                // Booking failure is reported first. Otherwise the failing note's message is
                // shown.
                if (_parkingCreateBookingResult.Success == false)
                {
                    Mvx.Resolve<IAlertPopup>().DisplayAlert(this,
                        new AlertPopupBuilder()
                        {
                            Title = "Record test",
                            Message = _parkingCreateBookingResult.Result,
                            AlertType = AlertTypes.Error,
                        }, null);
                }
                else
                {
                    Mvx.Resolve<IAlertPopup>().DisplayAlert(this,
                        new AlertPopupBuilder()
                        {
                            Title = "Record test",
                            Message = _userAddNoteResult.Result,
                            AlertType = AlertTypes.Error,
                        }, null);
                }
            }

            // Hides the busy indicator on every path, including the error ones.
            Mvx.Resolve<IBusyIndicator>().HideBusy();
        }

        /// <summary>
        /// Schedules a reminder only when the profile asks for reminders and the platform has local
        /// notifications enabled. ClearAll first removes any earlier reminder, so only the newest
        /// one stays pending. It fires seven days and ten seconds after saving, with the order
        /// reference as its tag.
        /// </summary>
        private void SetUpNegativeResultNotifications()
        {
            if (_userProfileStore.DalroLia_Notifications_required && Mvx.Resolve<INotifications>().AreLocalNotificationsEnabled())
            {
                Mvx.Resolve<INotifications>().ClearAll();
                var messageAlert = String.Format("Test on {0:dd/MMM/yy HH:mm} was negative. Test regularly to see whether you have had the virus.", DateTime.Now);

                Mvx.Resolve<INotifications>().LocalNotification(1, "Test reminder", messageAlert, _parkingCreateBookingResult.BookingResponse.OrderReference, DateTime.Now.AddDays(7).AddSeconds(10), 2);            
            }
        }
        /// <summary>
        /// Works like the negative case, but the reminder fires one day and ten seconds after
        /// saving. The message asks the user to confirm the result with a PCR test.
        /// </summary>
        private void SetUpPositiveResultNotifications()
        {
            if (_userProfileStore.DalroLia_Notifications_required && Mvx.Resolve<INotifications>().AreLocalNotificationsEnabled())
            {
                Mvx.Resolve<INotifications>().ClearAll();
                var messageAlert = String.Format("Test on {0:dd/MMM/yy HH:mm} was positive. Continue to follow guidelines and have PCR test to confirm if virus is still present.", DateTime.Now);
    
                Mvx.Resolve<INotifications>().LocalNotification(1, "Test reminder", messageAlert, _parkingCreateBookingResult.BookingResponse.OrderReference, DateTime.Now.AddDays(1).AddSeconds(10), 1);            
            }
        }
    }
}
