/*
 * Drives a screen for recording a test result. The user sets three result flags (C, IgG, IgM),
 * picks a reason and symptoms from list popups, chooses a place through a map view, and may supply
 * a barcode and photo. VerifyResult turns the flags into a rate value whose integer also indexes
 * the rate list. CheckSubmitResult validates and asks for confirmation, and
 * AlertAttachmentCallback starts SubmitResult. That runs a booking, photo upload and two note
 * writes on a background task; then ProcessParkingCreateBookingResult updates the profile store's
 * lists, resets the form and opens a follow-up view or an error alert. Fields and the injected
 * profile store carry state between these steps and views.
 */
using System;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Services;
using System.Collections.Generic;
using System.Threading.Tasks;
using Lorvonia.Core.Local;
using Lorvonia.Core.API;
using Cirrious.CrossCore;
using System.Linq;
using Lorvonia.Core.UiHelpers;
using Lorvonia.Core.Enums;
using Newtonsoft.Json;

namespace Lorvonia.Core.ViewModels
{
	/// <summary>
	/// Its fields carry the form across the list popups, the map view and the submit flow, whose
	/// callbacks all write back into this same instance.
	/// </summary>
	public class DalroLiaNewTestViewModel
		: MvxViewModel
		, ICacheableViewModel
	{
		/// <summary>
		/// Assigned by the view through SetResultButtonsCallback; VerifyResult invokes it with no
		/// null check, so the view must assign it before the verify command runs.
		/// </summary>
		EventHandler<bool> _setResultButtonsCallback = null;
		/// <summary>
		/// Raw result flags; the ResultC, ResultIgG and ResultIgM setters raise no property change,
		/// so the view writes them without being notified back.
		/// </summary>
		bool _resultC;
		bool _resultIgG;
		bool _resultIgM;
		private String _barcodeNumber;
		private String _photoReference;
		String _verifyResultText;
		IMvxCommand _verifyResultCommand;
		IMvxCommand _submitResultCommand;
		IMvxCommand _reasonButtonCommand;
		IMvxCommand _symptomsButtonCommand;
		IMvxCommand _locationButtonCommand;
		string _selectedReasonText;
		string _selectedSymptomsText;
		/// <summary>
		/// Screen positions and width supplied by the view; both the symptoms and the reason popups
		/// read the verify button's X and Y.
		/// </summary>
		int _buttonWidth;
		int _buttonSymptomsX;
		int _buttonSymptomsY;
		int _buttonReasonX;
		int _buttonReasonY;
		int _buttonVerifyX;
		int _buttonVerifyY;

        readonly IParkingService _parkingService;
        readonly IUserProfileStore _userProfileStore;
        readonly IUserManagementService _userManagementService;

		/// <summary>
		/// Starts as the invalid value; VerifyResult replaces it, and SubmitResultAsync reads it
		/// for the booking quantity and the notes' tracking type.
		/// </summary>
		DalroLiaRatesEnum _testResultRate;
		/// <summary>
		/// Rate table read by the integer value of the rate enum in VerifyResult and
		/// SubmitResultAsync.
		/// </summary>
		List<UiHelpers.DalroLiaRate> _dalroLiaRates;
		/// <summary>
		/// -1 means no reason picked yet; only ReasonButtonCallBack sets a real id.
		/// </summary>
		int _selectedReasonId;
		byte[] _photoByteData;
		/// <summary>
		/// Blocks a second submit while a save runs; SubmitResult sets it and
		/// ProcessParkingCreateBookingResult clears it.
		/// </summary>
		bool _bookingInProgress;

		DalroLiaSymptoms _dalroLiaSymptoms;
		DalroLiaReasons _dalroLiaReasons;

		/// <summary>
		/// Results of the last submit, kept as fields so the background work in SubmitResultAsync
		/// can hand them to ProcessParkingCreateBookingResult after the await.
		/// </summary>
		ParkingCreateBookingResult _parkingCreateBookingResult;
		DalroLiaResultLongNote _dalroLiaResultLongNote;
		UserAddNoteResult _userAddNoteResult;
		DalroLiaTrackLongNote _dalroLiaTrackLongNote;

		/// <summary>
		/// Besides storing the injected services, puts the form in its empty state and asks for
		/// local notification permission, which the reminder methods later depend on.
		/// </summary>
		public DalroLiaNewTestViewModel(IParkingService parkingService, IUserProfileStore userProfileStore, IUserManagementService userManagementService)
		{
			_parkingService = parkingService;
			_userProfileStore = userProfileStore;
			_userManagementService = userManagementService;

			// result buttons
			ResultC = false;
			ResultIgG = false;
			ResultIgM = false;
			_setResultButtonsCallback = null;

			// rate
			_testResultRate = DalroLiaRatesEnum.Covisure_Invalid;
			if (_dalroLiaRates == null) {
				_dalroLiaRates = new DalroLiaRates ();
			}


			// symptoms
			if (_dalroLiaSymptoms == null) {
				_dalroLiaSymptoms = new DalroLiaSymptoms ();
			}
			// Placeholder labels that SymptomsButtonCallBack and ReasonButtonCallBack replace.
			SelectedSymptomsText = "Symptoms";

			// reasons
			if (_dalroLiaReasons == null) {
				_dalroLiaReasons = new DalroLiaReasons ();
			}
			SelectedReasonText = "Reason";

			_bookingInProgress = false;

			_selectedReasonId = -1; // stores reason selected from list
			_photoByteData = null; // stores picture of barcode result

			// Asked up front; the reminder methods only schedule when AreLocalNotificationsEnabled
			// reports true.
			Mvx.Resolve<INotifications>().RequestLocalPermissions();

		}

		/* ----------------------------------------------------
		   Properties
		   ---------------------------------------------------*/

		// to make available the text of the selected postcode or location
		// update setter to allow results of map callback be stored in userprofile
		public String PostCodePlace
		{
			// Only an exact empty string shows the placeholder; a null description is not equal to
			// "" and is returned as null.
			get
			{
				if (_userProfileStore.MapSearchDescription != "")
					return _userProfileStore.MapSearchDescription;
				else
					return "Select location";
			}
			// The value goes to the shared profile store, so MapCallback and CheckSubmitResult see
			// the same description; ProcessParkingCreateBookingResult sets "" here, which the
			// getter turns back into the placeholder.
			set
			{
				_userProfileStore.MapSearchDescription = value;
				RaisePropertyChanged (() => PostCodePlace);
			}
		}

		// to make available the pic received from the barcode scanner
		public Byte[] PhotoByteData
		{
			// Null means no photo; CheckSubmitResult and SubmitResultAsync both branch on that.
			get { return _photoByteData; }
			set { _photoByteData = value; }
		}

		// to make button width avail to list popup instance
		public int ButtonWidth
		{
			get{ return _buttonWidth; }
			set { _buttonWidth = value; }
		}
		public int ButtonSymptomsX
		{
			get{ return _buttonSymptomsX; }
			set { _buttonSymptomsX = value; }
		}
		public int ButtonSymptomsY
		{
			get{ return _buttonSymptomsY; }
			set { _buttonSymptomsY = value; }
		}
		public int ButtonReasonX
		{
			get{ return _buttonReasonX; }
			set { _buttonReasonX = value; }
		}
		public int ButtonReasonY
		{
			get{ return _buttonReasonY; }
			set { _buttonReasonY = value; }
		}
		public int ButtonVerifyX
		{
			get{ return _buttonVerifyX; }
			set { _buttonVerifyX = value; }
		}
		public int ButtonVerifyY
		{
			get{ return _buttonVerifyY; }
			set { _buttonVerifyY = value; }
		}
		public EventHandler<bool> SetResultButtonsCallback 
		{
			// Write-only hook supplied by the view; VerifyResult calls it with true after each
			// verification.
			set { _setResultButtonsCallback = value; }
		}




		public DalroLiaRatesEnum TestResultRate
		{
			get { return _testResultRate; }
			// Raises a change so bindings to the rate update.
			set { 
				_testResultRate = value; 
				RaisePropertyChanged(() => TestResultRate);
			}
		}

		public Boolean ResultC
		{
			get { return _resultC; }
			set {
				_resultC = value;
			}
		}
		public Boolean ResultIgG
		{
			get { return _resultIgG; }
			set {
				_resultIgG = value;
			}
		}
		public Boolean ResultIgM
		{
			get { return _resultIgM; }
			set {
				_resultIgM = value;
			}
		}

		public String BarcodeNumber
		{ 
			get { return _barcodeNumber; }
			set { _barcodeNumber = value; }
		}

		public String PhotoReference
		{ 
			get { return _photoReference; }
			set { _photoReference = value; }
		}

		public String VerifyResultText
		{
			get { return _verifyResultText; }
			// Raises a change so the view shows the rate's response text.
			set {
				_verifyResultText = value;

				RaisePropertyChanged(() => VerifyResultText);
			}
		}


		////////////////////////
		// Selection buttons

		public String SelectedSymptomsText
		{ 
			get { return _selectedSymptomsText; }
			set {
				_selectedSymptomsText = value;
                RaisePropertyChanged (() => SelectedSymptomsText);
			}
		}

		public String SelectedReasonText
		{ 
			get { return _selectedReasonText; }
			set {
				_selectedReasonText = value;
                RaisePropertyChanged(() => SelectedReasonText);
			}
		}










		/* ----------------------------------------------------
		   Commands
		   ---------------------------------------------------*/

		public IMvxCommand VerifyResultCommand
		{
			get {
				// Built lazily once and reused, so repeated reads of the property return the same
				// command instance.
				_verifyResultCommand = _verifyResultCommand ?? new MvxCommand(() => VerifyResult());
				return _verifyResultCommand;
			}
		}

		public IMvxCommand SubmitResultCommand
		{
			get {
				_submitResultCommand = _submitResultCommand ?? new MvxCommand(() => CheckSubmitResult());
				return _submitResultCommand;
			}
		}

		public IMvxCommand SymptomsButtonCommand
		{
			get {
				_symptomsButtonCommand = _symptomsButtonCommand ?? new MvxCommand(() => SymptomsButtonClicked());
				return _symptomsButtonCommand;
			}
		}

		public IMvxCommand LocationButtonCommand
		{
			get {
				_locationButtonCommand = _locationButtonCommand ?? new MvxCommand(() => LocationButtonClicked());
				return _locationButtonCommand;
			}
		}


		/// <summary>
		/// Registering MapCallback on the profile store before launching the map search view is how
		/// the chosen place flows back here; the launch passes this new-test view as its origin.
		/// </summary>
		private void LocationButtonClicked()
		{
			_userProfileStore.MapCallBack = MapCallback;
			_userProfileStore.MapSearchReturnView = MainViews.Undefined;

			Mvx.Resolve<IPresenter>().LaunchView(MainViews.MapSearch, SlideMode.FromRight, MainViews.CovisureNewTest, -1 );
		}


		/// <summary>
		/// Copies the chosen place into the store; coordinates left at 0 are treated by
		/// SubmitResultAsync as unset and replaced by the device position.
		/// </summary>
		public void MapCallback (object sender, MapSearchResult e)

		{

			PostCodePlace = e.Description;
			_userProfileStore.MapSearchLatitude = e.Latitude;
			_userProfileStore.MapSearchLongitude = e.Longitude;

		}




		/// <summary>
		/// Items carry each symptom's current Selected flag, so earlier choices show pre-checked;
		/// the final true requests multi-select.
		/// </summary>
		private void SymptomsButtonClicked()
		{
			// show list of symptoms, allow multi select

			ListPopupBuilder BuilderObject = new ListPopupBuilder ();

			BuilderObject.Title = "Symptoms";
			BuilderObject.ListItems = _dalroLiaSymptoms.Select (i => new ListItem (i.Name,i.DalroLiaSymptomId,IconTypes.None,i.Selected)).ToList<ListItem> ();
			BuilderObject.X = _buttonVerifyX;
			BuilderObject.Y = _buttonVerifyY;
			BuilderObject.Width = _buttonWidth;
			BuilderObject.Centred = false;
			BuilderObject.NumberLabelRows = 1;

			Mvx.Resolve<IListPopup> ().DisplayListPopup (this, BuilderObject, SymptomsButtonCallBack, true);

		}

		/// <summary>
		/// Clearing every flag first makes the returned set the whole new selection rather than an
		/// addition. Example: two returned positions mark two symptoms and give the label "2
		/// symptoms"; none gives "No symptoms".
		/// </summary>
		public void SymptomsButtonCallBack (object sender, ListPopupResult e)

		{
			// all previously selected items should be set to false, only those selected in list should be set to true
			for (int i = 0; i < _dalroLiaSymptoms.Count; i++) {
				_dalroLiaSymptoms [i].Selected = false;
			}

			foreach (long x in e.multiItemsSelected) {
				// The returned values are used as list positions, not symptom ids, so they must be
				// indexes into _dalroLiaSymptoms.
				int idx = (int)x;
				_dalroLiaSymptoms [idx].Selected = true;
			}

			if (e.multiItemsSelected.Count == 0) {
				SelectedSymptomsText =  "No symptoms";
			} else if (e.multiItemsSelected.Count == 1) {
				SelectedSymptomsText =  "1 symptom";
			} else
			{
				SelectedSymptomsText = e.multiItemsSelected.Count.ToString() + " symptoms";
			}



		}

		public IMvxCommand ReasonButtonCommand
		{
			get {
				_reasonButtonCommand = _reasonButtonCommand ?? new MvxCommand(() => ReasonButtonClicked());
				return _reasonButtonCommand;
			}
		}

		/// <summary>
		/// Items are never pre-selected and the final false requests a single choice, read back as
		/// one itemSelected position.
		/// </summary>
		private void ReasonButtonClicked()
		{
			

			ListPopupBuilder BuilderObject = new ListPopupBuilder ();

			BuilderObject.Title = "Reasons";
			BuilderObject.ListItems = _dalroLiaReasons.Select (i => new ListItem (i.Name,i.DalroLiaReasonId,IconTypes.None,false)).ToList<ListItem> ();
			BuilderObject.X = _buttonVerifyX;
			BuilderObject.Y = _buttonVerifyY;
			BuilderObject.Width = _buttonWidth;
			BuilderObject.Centred = false;
			BuilderObject.NumberLabelRows = 1;

			Mvx.Resolve<IListPopup> ().DisplayListPopup (this, BuilderObject, ReasonButtonCallBack, false);

		}



		/// <summary>
		/// Writes the field and then the property with the same text, so the change notification
		/// still fires; the id is what the save later sends.
		/// </summary>
		public void ReasonButtonCallBack (object sender, ListPopupResult e)

		{
			// itemSelected is used as a position in _dalroLiaReasons; the stored id is what
			// submission checks against -1.
			_selectedReasonText = _dalroLiaReasons [e.itemSelected].ToString();

			SelectedReasonText =  _dalroLiaReasons [e.itemSelected].ToString();

			_selectedReasonId = _dalroLiaReasons[e.itemSelected].DalroLiaReasonId;

		}

		/// <summary>
		/// Closes this view model whichever button the alert reports.
		/// </summary>
		public void AlertCallBack (object sender, AlertPopupResult e)

		{
			Close (this);
		}



		/* ----------------------------------------------------
		   Support Methods
		   ---------------------------------------------------*/


		private void VerifyResult()
		{
			// Checks run in order: without the control flag C the result is invalid whatever IgG
			// and IgM say; then both, then IgG alone, then IgM alone, else negative. Example: C
			// true, IgG false, IgM true gives the IgM-positive value.
			if (_resultC == false) {
				TestResultRate = DalroLiaRatesEnum.Covisure_Invalid;
			} else
			if ((_resultIgG == true) && (_resultIgM == true)) {
				TestResultRate = DalroLiaRatesEnum.Covisure_Positive_lgG_lgM;
			} else
			if (_resultIgG == true) {
				TestResultRate = DalroLiaRatesEnum.Covisure_Positive_lgG;
			} else
			if (_resultIgM == true) {
				TestResultRate = DalroLiaRatesEnum.Covisure_Positive_lgM;
			} else {
				TestResultRate = DalroLiaRatesEnum.Covisure_Negative;
			}

			// The rate enum value doubles as an index into _dalroLiaRates, so the enum order must
			// match the list order; an enum value past the list's end throws here.
			VerifyResultText = _dalroLiaRates [(int)TestResultRate].Response;

			// Signals the view only after VerifyResultText is set, so the view sees the new text.
			_setResultButtonsCallback (this, true);
		}



		/// <summary>
		/// Checks run in order (busy flag, reason, location) and each failure shows an error alert
		/// and stops; only when all pass does a confirmation appear, and the save waits for its
		/// callback.
		/// </summary>
		private void CheckSubmitResult()
		{

			if (_bookingInProgress == true) {
				return;
			}

			// check reason selected
			if (_selectedReasonId == -1) {
				Mvx.Resolve<IAlertPopup> ().DisplayAlert (
					this,
					new AlertPopupBuilder () {
						Title = "Record test",
						Message = "Please specify a reason from the list.",
						AlertType = AlertTypes.Error
					}, null
				);

				return;

			}

			// check postcode or location description
			if (String.IsNullOrEmpty (_userProfileStore.MapSearchDescription)) {

				Mvx.Resolve<IAlertPopup> ().DisplayAlert (
					this,
					new AlertPopupBuilder () {
						Title = String.Format ("{0} Tracking", Global.appName),
						Message = "Please specify postcode or location detail.",
						AlertType = AlertTypes.Error
					}, null
				);

				return;
			}



			// check if image exists
			AlertPopupBuilder BuilderObject = new AlertPopupBuilder ();


			// A missing barcode or a missing photo triggers the longer warning; both branches
			// route to AlertAttachmentCallback, so OK saves either way. If verify was never run,
			// the rate is still its initial invalid value.
			if (String.IsNullOrEmpty (_barcodeNumber) || _photoByteData == null) {
				BuilderObject.Title = "Record test";
				BuilderObject.Message = "You have not scanned your bar-code and provided a photo of your test to keep an accurate record.\n\nBy saving this test result, you confirm that the information you have provided is accurate.\n\nClick OK to proceed without attaching else click Cancel";
				BuilderObject.MessageCenter = true;
				BuilderObject.Button1Text = "OK";
				BuilderObject.Button2Text = "Cancel";
				BuilderObject.AlertType = AlertTypes.Question;
				BuilderObject.MessageTextSize = AlertTextSizes.Standard;

				Mvx.Resolve<IAlertPopup> ().DisplayAlert (this, BuilderObject, AlertAttachmentCallback);

				return;
			} else {
				//display result


				BuilderObject.Title = "Record test";
				BuilderObject.Message = "By saving this test result, you confirm that the information you have provided is accurate.\n\nClick OK to proceed";
				BuilderObject.MessageCenter = true;
				BuilderObject.Button1Text = "OK";
				BuilderObject.Button2Text = "Cancel";
				BuilderObject.AlertType = AlertTypes.Question;
				BuilderObject.MessageTextSize = AlertTextSizes.Standard;

				Mvx.Resolve<IAlertPopup> ().DisplayAlert (this, BuilderObject, AlertAttachmentCallback);

				return;

			}


		}



		/// <summary>
		/// Button 2 is the Cancel text set in CheckSubmitResult; any other value, OK included, goes
		/// on to SubmitResult.
		/// </summary>
		public void AlertAttachmentCallback (object sender, AlertPopupResult e)

		{
			// dont proceed if cancel clicked

			if (e.ButtonSelected == 2) {
				return;
			}

			SubmitResult();

		}




		private async void SubmitResult()
		{
			//
			// must write symptoms, location, date/time and reason to notes area
			//

			_parkingCreateBookingResult =  _parkingCreateBookingResult ?? new ParkingCreateBookingResult();
			// Pre-creating these gives the catch in SubmitResultAsync and the checks in
			// ProcessParkingCreateBookingResult objects to read even when the booking call throws
			// before assigning its result.
			_dalroLiaResultLongNote =  _dalroLiaResultLongNote ?? new DalroLiaResultLongNote ();
			_userAddNoteResult = _userAddNoteResult ?? new UserAddNoteResult();
			_dalroLiaTrackLongNote = _dalroLiaTrackLongNote ?? new DalroLiaTrackLongNote ();


			// The caller regains control at the await; the busy indicator and _bookingInProgress
			// stay on until the background work ends and ProcessParkingCreateBookingResult runs.
			_bookingInProgress = true;
			Mvx.Resolve<IBusyIndicator>().DisplayBusy ("Saving result ... Please wait");
			// The service calls in SubmitResultAsync are synchronous, so they run inside a task
			// started by Task.Factory.StartNew and are awaited here.
			await Task.Factory.StartNew (() => {
				SubmitResultAsync(); 
			});

			Mvx.Resolve<IBusyIndicator>().HideBusy();
			ProcessParkingCreateBookingResult ();
		}


		/// <summary>
		/// Runs synchronously on the background task: booking first, then, only on booking success,
		/// photo upload, the result note and the tracking note.
		/// </summary>
		private void SubmitResultAsync()
		{
			try {

				double longitude = Mvx.Resolve<IGeoData> ().longitude;
				double latitude = Mvx.Resolve<IGeoData> ().latitude;

				// 0 stands for no map choice: each axis is checked on its own, and a picked
				// coordinate of exactly 0 falls back to the device value.
				if (_userProfileStore.MapSearchLongitude != 0 ) {
					longitude = _userProfileStore.MapSearchLongitude;
				}

				if (_userProfileStore.MapSearchLatitude != 0 ) {
					latitude = _userProfileStore.MapSearchLatitude;
				}


				// parking booking bookingtype 5 qtype 1 free session
				_userProfileStore.RequestedParkingSessionDetails.LocationDetails.Reference = "COV19";
				_userProfileStore.RequestedParkingSessionDetails.LocationDetails.LocationId = 544;
				_userProfileStore.RequestedParkingSessionDetails.StartDateTime = DateTime.Now;
				// The quantity comes from the rate table entry at the result's enum value;
				// ProcessParkingCreateBookingResult later casts it back to the enum to choose the
				// follow-up.
				_userProfileStore.RequestedParkingSessionDetails.Quantity = _dalroLiaRates [(int)_testResultRate].Quantity;
				_userProfileStore.RequestedParkingSessionDetails.RateTypeId = 1;
				_userProfileStore.RequestedParkingSessionDetails.VehicleId = 8;
				_userProfileStore.RequestedParkingSessionDetails.PaymentCardId = 3;

				// The returned object replaces the pre-created one; if this call throws, the catch
				// writes into the pre-created object instead.
				_parkingCreateBookingResult =
					_parkingService.CreateBooking (
						_userProfileStore.AccessToken, 
						_userProfileStore.RequestedParkingSessionDetails.LocationDetails.LocationId,
						_userProfileStore.RequestedParkingSessionDetails.StartDateTime,
						_userProfileStore.RequestedParkingSessionDetails.Quantity,
						_userProfileStore.RequestedParkingSessionDetails.RateTypeId,
						_userProfileStore.RequestedParkingSessionDetails.VehicleId,
						_userProfileStore.RequestedParkingSessionDetails.PaymentCardId,
						-1,
						latitude,
						longitude,
						null,
						false
					);



				if (_parkingCreateBookingResult.Success) {

					// The file is named after the booking's order reference plus .jpg, and the
					// returned reference goes into ImageReference below; without a photo that
					// field gets whatever _photoReference already holds.
					if (_photoByteData != null) {
						CloudFileStorageService cloudFileStorageService = new CloudFileStorageService();
						CloudFileStorageMetaData cloudFileStorageMetaData = new CloudFileStorageMetaData();

						cloudFileStorageMetaData.fileExtension = "jpeg";
						cloudFileStorageMetaData.fileMimeType = "image/jpeg";
						cloudFileStorageMetaData.fileName = _parkingCreateBookingResult.BookingResponse.OrderReference + ".jpg";
						cloudFileStorageMetaData.fileSizeInBytes = _photoByteData.Length;

						_photoReference = cloudFileStorageService.UploadFile (_photoByteData,cloudFileStorageMetaData);
					}



					// write to notes area - list of symptoms selected, date, location description, reason
					String jsonBody = "";

					// Replaced on every submit rather than reused.
					_dalroLiaResultLongNote =  new DalroLiaResultLongNote();

					_dalroLiaResultLongNote.TrackingTypeId = (int)TestResultRate;
					_dalroLiaResultLongNote.Latitude = latitude;
					_dalroLiaResultLongNote.Longitude = longitude;
					_dalroLiaResultLongNote.DalroLiaReasonId = _selectedReasonId;
					_dalroLiaResultLongNote.BarCodeReference = _barcodeNumber;
					_dalroLiaResultLongNote.ImageReference = _photoReference;


					// add list of selected symptoms
					foreach(UiHelpers.DalroLiaSymptom symptom in _dalroLiaSymptoms) {
						if (symptom.Selected == true) {
							_dalroLiaResultLongNote.Symptoms.Add(new UiHelpers.DalroLiaSymptom(symptom.DalroLiaSymptomId,"",false));
						}
					}


					jsonBody = JsonConvert.SerializeObject (_dalroLiaResultLongNote);

					// The result note is tied to the booking's transaction id with the reason
					// label as its short text; its result is kept in resultNoteResult because the
					// tracking note call overwrites _userAddNoteResult.
					_userAddNoteResult = _userManagementService.AddNote(_userProfileStore.AccessToken,SelectedReasonText,jsonBody,(int)NoteTypes.Covisure_test,_parkingCreateBookingResult.BookingResponse.TransactionId,-1);
					UserAddNoteResult resultNoteResult = _userAddNoteResult;

					// note to track tab
					jsonBody = "";

					_dalroLiaTrackLongNote =  new DalroLiaTrackLongNote();
					_dalroLiaTrackLongNote.TrackingTypeId = (int)TestResultRate;
					_dalroLiaTrackLongNote.Latitude = latitude;
					_dalroLiaTrackLongNote.Longitude = longitude;
					_dalroLiaTrackLongNote.LocaitonName = PostCodePlace;
					_dalroLiaTrackLongNote.TrackingDateTime = DateTime.Now;

					// add list of selected symptoms
					foreach(UiHelpers.DalroLiaSymptom symptom in _dalroLiaSymptoms) {
						if (symptom.Selected == true) {
							_dalroLiaTrackLongNote.Symptoms.Add(new UiHelpers.DalroLiaSymptom(symptom.DalroLiaSymptomId,"",false));
						}
					}


					jsonBody = JsonConvert.SerializeObject (_dalroLiaTrackLongNote);

					// The tracking note is tied to the user id. Afterwards _userAddNoteResult
					// holds the result note's result if that one failed, otherwise the tracking
					// note's own result.
					_userAddNoteResult = _userManagementService.AddNote(_userProfileStore.AccessToken,PostCodePlace,jsonBody,(int)NoteTypes.Medisynq_user_tracking,_userProfileStore.UserId,-1);
					if (!resultNoteResult.Success) {
						_userAddNoteResult = resultNoteResult;
					}



				}



			} catch (Exception e) {
				// Any exception from booking, upload or either note marks the booking result
				// failed with the exception message, which ProcessParkingCreateBookingResult then
				// shows, even if the booking itself had already succeeded.
				_parkingCreateBookingResult.Success = false;
				_parkingCreateBookingResult.Result =  e.Message;

			}


		}


		/// <summary>
		/// Success needs both the booking and the last stored note result to succeed. On success it
		/// prepends a session record and a tracking entry to the store's lists, resets the form and
		/// picks a follow-up from the stored quantity; otherwise it shows the booking error if the
		/// booking failed, else the note error.
		/// </summary>
		private void ProcessParkingCreateBookingResult()
		{
			// enable buttons
			_bookingInProgress = false;

			DalroLiaRates testResultRates = new DalroLiaRates ();

			// add entry to track test view ... ParkingSessions stored at user level
			if (_parkingCreateBookingResult.Success && _userAddNoteResult.Success) {

				// add record to parking session list

				// track entry record

				ParkingSessionBasic parkingSessionBasic = new ParkingSessionBasic ();

				// Session fields are filled from the booking response and from the request details
				// written in SubmitResultAsync.
				parkingSessionBasic.TransactionId = _parkingCreateBookingResult.BookingResponse.TransactionId;
				parkingSessionBasic.ParkingLocationCode = _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Reference;
				parkingSessionBasic.OrderReference = _parkingCreateBookingResult.BookingResponse.OrderReference;
				parkingSessionBasic.ParkingLocationId = _userProfileStore.RequestedParkingSessionDetails.LocationDetails.LocationId;
				parkingSessionBasic.Quantity = _userProfileStore.RequestedParkingSessionDetails.Quantity;
				parkingSessionBasic.RateTypeId = _userProfileStore.RequestedParkingSessionDetails.RateTypeId;
				parkingSessionBasic.VehicleId = _userProfileStore.RequestedParkingSessionDetails.VehicleId;
				parkingSessionBasic.ParkingLocationName = _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Name;
				parkingSessionBasic.Duration = "";
				parkingSessionBasic.Start = _parkingCreateBookingResult.BookingResponse.StartTime;
				parkingSessionBasic.Expiry = _parkingCreateBookingResult.BookingResponse.EndTime;
				parkingSessionBasic.PaymentDateTime = DateTime.Now;
				parkingSessionBasic.Vehicles = "";
				parkingSessionBasic.IsActiveImage = "res:lorvonia_icon_72_active";
				parkingSessionBasic.TotalCost = "";
				parkingSessionBasic.DurationAndCost = "";
				parkingSessionBasic.TotalCostDecimal = _parkingCreateBookingResult.BookingResponse.PriceWithAdminCharges;
				// Extension true maps to 1, false to -1.
				parkingSessionBasic.PreviousTransactionId = _parkingCreateBookingResult.BookingResponse.Extension ? 1 : -1;
				parkingSessionBasic.StartLabel = "";
				parkingSessionBasic.EndLabel = "";
				parkingSessionBasic.ProductTypeId = 5;
				parkingSessionBasic.TransactionStatusId = 4;
				// Quantity was copied from the chosen rate's Quantity, yet here it is used as an
				// index into a fresh DalroLiaRates, so each rate's Quantity must equal its own
				// position for this name lookup to line up.
				parkingSessionBasic.RateTypeName = testResultRates [_userProfileStore.RequestedParkingSessionDetails.Quantity].Name;




				// Index 0 puts the newest entry first.
				_userProfileStore.ParkingSessions.Insert (0, parkingSessionBasic);



				DalroLiaTrackNote dalroLiaTrackNote =  new DalroLiaTrackNote();

				dalroLiaTrackNote.NoteId = -1;
				// Uses the tracking note's own timestamp, so the list entry matches the note sent
				// in SubmitResultAsync.
				dalroLiaTrackNote.DateAdded = _dalroLiaTrackLongNote.TrackingDateTime;
				dalroLiaTrackNote.ReferenceRecordId = _parkingCreateBookingResult.BookingResponse.TransactionId;
				dalroLiaTrackNote.ShortNote = PostCodePlace;
				dalroLiaTrackNote.LongNote = _dalroLiaTrackLongNote;


				_userProfileStore.DalroLiaTrackingSessions.Insert (0, dalroLiaTrackNote);




				// reset
				ResultC = false;
				// Both properties and fields are cleared, and PostCodePlace set to "" empties the
				// store's description, so CheckSubmitResult will ask for a location again. The
				// reason id, symptom flags and stored map coordinates are kept.
				ResultIgG = false;
				ResultIgM = false;
				_resultC = false;
				_resultIgG = false;
				_resultIgM = false;
				PostCodePlace = "";
				_barcodeNumber = null;
				_photoByteData = null;
				_photoReference = null;


				// display success message or widget/webview

				switch ((DalroLiaRatesEnum)_userProfileStore.RequestedParkingSessionDetails.Quantity) {

				// The cast relies on each rate's Quantity equalling its enum value; a value with
				// no case opens no follow-up at all.
				case DalroLiaRatesEnum.Covisure_Invalid:

					Mvx.Resolve<IAlertPopup>().DisplayAlert (
						this,
						new AlertPopupBuilder(){
							Title = "Record test",
							Message = "Result saved successfully. As this test was invalid, you need to re-test to obtain a valid reading.",
							AlertType = AlertTypes.Info
						},null
					);

					break;

				// Negative result: schedule the seven-day reminder, store the web page settings in
				// the profile, then open the generic web view that reads them.
				case DalroLiaRatesEnum.Covisure_Negative:
					// store name of weburl to load , then transition to view that retrieves and loads that url

					SetUpNegativeResultNotifications();

					_userProfileStore.SetGenericWebView ("Covisure Negative result",false,"https://mobile.testapp.example/app/dalrolia/negative_result.htm","","",0,"",MainViews.Undefined);

					Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromLeft, MainViews.Undefined, -1 );

					break;

				// Each positive case schedules the one-day reminder and opens its own result page
				// the same way.
				case DalroLiaRatesEnum.Covisure_Positive_lgG:

					SetUpPositiveResultNotifications();

					_userProfileStore.SetGenericWebView ("Covisure Positive result IgG",false,"https://mobile.testapp.example/app/dalrolia/postive_result_igg.htm","","",0,"",MainViews.Undefined);

					Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromLeft, MainViews.Undefined, -1 );

					break;

				case DalroLiaRatesEnum.Covisure_Positive_lgG_lgM:

					SetUpPositiveResultNotifications();

					_userProfileStore.SetGenericWebView ("Covisure Positive result IgG IgM",false,"https://mobile.testapp.example/app/dalrolia/postive_result_igg_igm.htm","","",0,"",MainViews.Undefined);

					Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromLeft, MainViews.Undefined, -1 );

					break;

				case DalroLiaRatesEnum.Covisure_Positive_lgM:

					SetUpPositiveResultNotifications();

					_userProfileStore.SetGenericWebView ("Covisure Positive result IgM",false,"https://mobile.testapp.example/app/dalrolia/postive_result_igm.htm","","",0,"",MainViews.Undefined);

					Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromLeft, MainViews.Undefined, -1 );

					break;


				}


			} else {

				// display error message in alert popup

				if (!_parkingCreateBookingResult.Success) {
					Mvx.Resolve<IAlertPopup>().DisplayAlert (
						this,
						new AlertPopupBuilder(){
							Title = "Record test",
							Message = _parkingCreateBookingResult.Result,
							AlertType = AlertTypes.Error
						},null
					);
				} else {
					Mvx.Resolve<IAlertPopup>().DisplayAlert (
						this,
						new AlertPopupBuilder(){
							Title = "Record test",
							Message = _userAddNoteResult.Result,
							AlertType = AlertTypes.Error
						},null
					);					
				}
			}


			// Runs on both the success and error paths.
			Mvx.Resolve<IBusyIndicator>().HideBusy();



		}






		/// <summary>
		/// Schedules only when the profile asks for reminders and local notifications are enabled;
		/// ClearAll first means a pending reminder is replaced. Example: a save at 10:00 on a
		/// Monday fires at 10:00:10 the next Monday.
		/// </summary>
		private void SetUpNegativeResultNotifications()
		{
			if (_userProfileStore.DalroLia_Notifications_required == true) {
				if (Mvx.Resolve<INotifications> ().AreLocalNotificationsEnabled () == true) {

					Mvx.Resolve<INotifications> ().ClearAll ();

					// schedule local notification 1 week in

					String _notificationsMessage = String.Format ("Test on {0:dd/MMM/yy HH:mm} was negative. Test regularly to see whether you have had the virus.",DateTime.Now);

					Mvx.Resolve<INotifications> ().LocalNotification(1,"Test reminder",_notificationsMessage,_parkingCreateBookingResult.BookingResponse.OrderReference,DateTime.Now.AddDays(7).AddSeconds(10),2);
				}//enabled
			}

		}


		/// <summary>
		/// Same steps as the negative version, but the reminder fires one day and ten seconds later
		/// (a save at 09:00 fires at 09:00:10 the next day), and the last argument is 1 instead of
		/// 2.
		/// </summary>
		private void SetUpPositiveResultNotifications()
		{
			if (_userProfileStore.DalroLia_Notifications_required == true) {
				if (Mvx.Resolve<INotifications> ().AreLocalNotificationsEnabled () == true) {

					Mvx.Resolve<INotifications> ().ClearAll ();

					// schedule local notification 1 day in

					String _notificationsMessage = String.Format ("Test on {0:dd/MMM/yy HH:mm} was positive. Continue to follow guidelines and have PCR test to confirm if virus is still present.",DateTime.Now);

					Mvx.Resolve<INotifications> ().LocalNotification(1,"Test reminder",_notificationsMessage,_parkingCreateBookingResult.BookingResponse.OrderReference,DateTime.Now.AddDays(1).AddSeconds(10),1);
				}//enabled
			}

		}


	}








}
