/*
 * Collects the inputs for one tracking entry (a date, a time, chosen symptoms and a location) and
 * saves it as a note, and shows the list of saved tracking sessions. The constructor clears the
 * map search fields on the shared profile store and starts loading the sessions in the background.
 * The date, time, symptom and location commands each open a popup or view, and their callbacks
 * write the picks back into fields or into the store. The record command checks the inputs, builds
 * and saves the note on a worker thread, then ProcessParkingCreateBookingResult puts the new entry
 * at the top of the session list and shows the service's message.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Local;
using Lorvonia.Core.Services;
using Lorvonia.Core.UiHelpers;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.CrossCore;
using System.Collections.ObjectModel;
using Lorvonia.Core.Enums;

namespace Lorvonia.Core.ViewModels
{
    public class DalroLiaTrackingViewModel : MvxViewModel
    {
        /// <summary>
        /// Used only as the first part of every alert title, which is built as "{0} Tracking".
        /// </summary>
        private const string AppName = "Riverside Transit";

        private IMvxCommand _dalroliaRecordTrackingCommand;
        private IMvxCommand _dalroLiaTrackingSessionsCommand;
        private IMvxCommand _dateSelectButtonCommand;
        private IMvxCommand _timeSelectButtonCommand;
        private IMvxCommand _symptomsButtonCommand;
        private IMvxCommand _locationButtonCommand;
        private string _selectedSymptomsText;
        private string _selectedDateText;
        private string _selectedTimeText;
        /// <summary>
        /// The symptoms button's position and width, set from the view, so the symptoms popup opens
        /// next to that button.
        /// </summary>
        private int _buttonSymptomsX;
        private int _buttonSymptomsY;
        private int _buttonWidth;
        /// <summary>
        /// Holds the date pick and the time pick together. Seconds are always set to 0, and each
        /// callback keeps the part that the other callback set.
        /// </summary>
        private DateTime _trackingDateTime;
        private readonly IUserProfileStore _userProfileStore;
        private readonly IParkingService _parkingService;
        private readonly IUserManagementService _userManagementService;
        /// <summary>
        /// Set while a save is running so that repeated taps on record are ignored.
        /// ProcessParkingCreateBookingResult clears it.
        /// </summary>
        private bool _bookingInProgress;
        private DalroLiaSymptoms _dalroLiaSymptoms;
        /// <summary>
        /// The outcome of the last save, read by ProcessParkingCreateBookingResult for its success
        /// flag and its message.
        /// </summary>
        private Lorvonia.Core.API.UserAddNoteResult _userAddNoteResult;
        /// <summary>
        /// The note body built by the last save. It is reused as the LongNote of the entry added to
        /// the session list.
        /// </summary>
        private DalroLiaTrackLongNote _dalroLiaTrackLongNote;

        public DalroLiaTrackingViewModel(IParkingService parkingService, IUserProfileStore userProfileStore, IUserManagementService userManagementService)
        {
            _userProfileStore = userProfileStore;
            _parkingService = parkingService;
            _userManagementService = userManagementService;
            // The year 1900 means no date has been chosen yet, and DalroliaRecordTracking checks
            // for it. Picking only a time keeps the year at 1900, so the entry is still rejected
            // until a date is set.
            _trackingDateTime = new DateTime(1900, 1, 1);
            SelectedDateSelectText = "Date";
            SelectedTimeSelectText = "Time";
            // The field is still null at this point, so a new symptom list is always created here.
            _dalroLiaSymptoms = _dalroLiaSymptoms ?? new DalroLiaSymptoms();
            SelectedSymptomsText = "Select symptoms";

            // Clears location state left in the shared store by an earlier screen. With an empty
            // description, PostCodePlace shows the placeholder and recording is blocked, and zero
            // coordinates make the save fall back to the device position.
            _userProfileStore.MapSearchDescription = "";
            _userProfileStore.MapSearchLatitude = 0;
            _userProfileStore.MapSearchLongitude = 0;

            // Starts in the constructor and loads the sessions in the background, with the busy
            // indicator shown meanwhile.
            LoadTrackingSessions();

            // LoadTrackingSessions is async void and returns at its first await, so this line runs
            // while the load may still be going.
            _bookingInProgress = false;
        }

        private async void LoadTrackingSessions()
        {
            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Loading tracking ... Please wait");

            // Awaiting the load keeps the UI thread free, and the busy indicator is hidden only
            // after the sessions are in the store.
            string result = await Task.Factory.StartNew(() =>
            {
                return LoadTrackingSessionsAsync();
            });
            Mvx.Resolve<IBusyIndicator>().HideBusy();

            // A null or empty string from the load means success. Any other text is shown as an
            // error, including the message that replaces an exception.
            if (!string.IsNullOrEmpty(result))
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder { Title = string.Format("{0} Tracking", AppName), Message = result, AlertType = AlertTypes.Error }, null);
            }
        }

        /// <summary>
        /// Runs on the worker thread started by LoadTrackingSessions. Any exception becomes a
        /// message string, so nothing is thrown back into the async void caller.
        /// </summary>
        private string LoadTrackingSessionsAsync()
        {
            try
            {
                return _userProfileStore.LoadDalroLiaTrackingSessions();
            }
            catch (Exception)
            {
                return "There was a problem loading your tracking.";
            }
        }

        public void LaunchTrackingDetailsMap(int trackingIndex)
        {   
            // The details view reads the chosen entry's position from the store, so the index has
            // to be stored before the view is launched.
            _userProfileStore.DalroLiaTrackingDetailsIndex = trackingIndex;
            Mvx.Resolve<IPresenter>().LaunchView(MainViews.DalroLiaTrackingDetails, SlideMode.FromLeft, MainViews.Undefined, -1);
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

        public int ButtonWidth
        {
            get { return _buttonWidth; }
            set { _buttonWidth = value; }
        }

        public string SelectedDateSelectText
        {
            get { return _selectedDateText; }
            set { _selectedDateText = value; RaisePropertyChanged(() => SelectedDateSelectText); }
        }

        public string SelectedTimeSelectText
        {
            get { return _selectedTimeText; }
            set { _selectedTimeText = value; RaisePropertyChanged(() => SelectedTimeSelectText); }
        }

        public string SelectedSymptomsText
        {
            get { return _selectedSymptomsText; }
            set { _selectedSymptomsText = value; RaisePropertyChanged(() => SelectedSymptomsText); }
        }

        /// <summary>
        /// Reads and writes the description kept in the shared store, so a result from the map
        /// search shows here. An empty description shows "Select location" in place of an empty
        /// label.
        /// </summary>
        public string PostCodePlace
        {
            get
            {
                if (_userProfileStore.MapSearchDescription == "")
                {
                    return "Select location";
                }
                return _userProfileStore.MapSearchDescription;
            }
            set { _userProfileStore.MapSearchDescription = value; RaisePropertyChanged(() => PostCodePlace); }
        }

        /// <summary>
        /// Backed by the store's collection. Assigning a new collection replaces it in the store
        /// and raises a change, which lets the bound list refresh.
        /// </summary>
        public ObservableCollection<DalroLiaTrackNote> DalroLiaTrackSessions
        {
            get
            {
                return _userProfileStore.DalroLiaTrackingSessions;
            }
            set
            {
                _userProfileStore.DalroLiaTrackingSessions = value;
                RaisePropertyChanged(() => DalroLiaTrackSessions);
            }
        }

        public IMvxCommand SymptomsButtonCommand
        {
            get
            {
                // Created on the first read and cached, so bindings always get the same command
                // instance. The other commands follow the same pattern.
                _symptomsButtonCommand = _symptomsButtonCommand
                    ?? new MvxCommand(SymptomsButtonClicked);
                return _symptomsButtonCommand;
            }
        }
        private void SymptomsButtonClicked()
        {

            ListPopupBuilder builder = new ListPopupBuilder();
            builder.Title = "Symptoms";
            // Each item carries the symptom's current Selected state, so the popup opens with the
            // earlier picks already ticked.
            builder.ListItems = _dalroLiaSymptoms.Select(i => new ListItem(i.Name, i.DalroLiaSymptomId, IconTypes.None, i.Selected)).ToList();
            builder.X = _buttonSymptomsX;
            builder.Y = _buttonSymptomsY;
            builder.Width = _buttonWidth;
            builder.Centred = false;
            builder.NumberLabelRows = 1;
            Mvx.Resolve<IListPopup>().DisplayListPopup(this, builder, SymptomsButtonCallBack, true);
        }
        public void SymptomsButtonCallBack(object sender, ListPopupResult e)
        {
            // Clears every flag first, so the popup's result replaces the earlier selection and
            // does not add to it.
            for (int i=0;i<_dalroLiaSymptoms.Count; i++)
            {
                _dalroLiaSymptoms[i].Selected = false;
            }

            // Returned values are used as positions in _dalroLiaSymptoms. This relies on
            // DalroLiaSymptomId matching each symptom's index in that list.
            foreach(long value in e.multiItemsSelected)
            {
                int v = (int)value;
                _dalroLiaSymptoms[v].Selected = true;
            }

            // The label shows the count of picks. For example, three picks give "Symptoms - 3
            // selected".
            if(e.multiItemsSelected.Count == 0)
            {
                SelectedSymptomsText = "Symptoms - none selected";
            }
            else
            {
                SelectedSymptomsText = "Symptoms - " + e.multiItemsSelected.Count.ToString() + " selected";
            } 
        }

        public IMvxCommand LocationButtonCommand
        {
            get
            {
                _locationButtonCommand = _locationButtonCommand
                    ?? new MvxCommand(LocationButtonClicked);
                return _locationButtonCommand;
            }
        }
        private void LocationButtonClicked()
        {
            // The callback is put on the store before the map search view opens, so the chosen
            // place can be passed back to MapCallback.
            _userProfileStore.MapCallBack = MapCallback;
            _userProfileStore.MapSearchReturnView = MainViews.Undefined;
            Mvx.Resolve<IPresenter>().LaunchView(MainViews.MapSearch, SlideMode.FromRight, MainViews.DalroLiaTracking, -1);
        }
        public void MapCallback(object sender, MapSearchResult e)
        {
            // Setting PostCodePlace writes the description that recording checks for. The
            // coordinates stored next take priority over the device position when the note is
            // saved.
            PostCodePlace = e.Description;
            _userProfileStore.MapSearchLatitude = e.Latitude;
            _userProfileStore.MapSearchLongitude = e.Longitude;
        }

        public IMvxCommand DateSelectButtonCommand
        {
            get
            {
                _dateSelectButtonCommand = _dateSelectButtonCommand
                    ?? new MvxCommand(DateSelectButtonClicked);
                return _dateSelectButtonCommand;
            }
        }
        private void DateSelectButtonClicked()
        {
            Mvx.Resolve<IDateTimePopup>().DisplayDate(this, DateTime.Now, DateSelectedCallback);
        }

        private void DateSelectedCallback(object sender, DateTimePopupResult e)
        {
            // A cancelled popup leaves the text and _trackingDateTime unchanged.
            if (e.DateTimeSet == true)
            {
                // The field is set directly and then through the property, and only the property
                // raises the change for the label.
                _selectedDateText = string.Format("{0:dd MMM}", e.SelectedDateTime);
                SelectedDateSelectText = string.Format("{0:dd MMM}", e.SelectedDateTime);
                // Keeps the hour and minute already picked. If a time of 14:30 is picked first,
                // year 1900 with 14:30 is stored, and a later date pick changes only the year,
                // month and day.
                _trackingDateTime = new DateTime(e.SelectedDateTime.Year, e.SelectedDateTime.Month, e.SelectedDateTime.Day, _trackingDateTime.Hour, _trackingDateTime.Minute, 0);
            }
        }


        public IMvxCommand TimeSelectButtonCommand
        {
            get
            {
                _timeSelectButtonCommand = _timeSelectButtonCommand
                    ?? new MvxCommand(TimeSelectButtonClicked);
                return _timeSelectButtonCommand;
            }
        }
        private void TimeSelectButtonClicked()
        {
            Mvx.Resolve<IDateTimePopup>().DisplayTime(this, DateTime.Now, TimeSelectedCallback);
        }

        private void TimeSelectedCallback(object sender, DateTimePopupResult e)
        {
            if (e.DateTimeSet == true)
            {
                // A 12-hour format with the day-period marker, so 14:30 shows as "02:30 PM" under
                // an English culture.
                _selectedTimeText = string.Format("{0:hh:mm tt}", e.SelectedDateTime);
                SelectedTimeSelectText = string.Format("{0:hh:mm tt}", e.SelectedDateTime);
                // Keeps the year, month and day already stored. If no date was picked, the year
                // stays 1900.
                _trackingDateTime = new DateTime(_trackingDateTime.Year, _trackingDateTime.Month, _trackingDateTime.Day, e.SelectedDateTime.Hour, e.SelectedDateTime.Minute, 0);
            }
        }

        public IMvxCommand DalroLiaTrackingSessionsCommand
        {
            get
            {
                // A typed command, so each binding passes in the tapped session note.
                _dalroLiaTrackingSessionsCommand = _dalroLiaTrackingSessionsCommand
                    ?? new MvxCommand<DalroLiaTrackNote>(DalroLiaTrackingSessionsClick);
                return _dalroLiaTrackingSessionsCommand;
            }
        }

        public void DalroLiaTrackingSessionsClick(DalroLiaTrackNote selectedDalroLiaTrackBasic)
        {
        }


        private void DalroLiaTrackingSessionsClickAsync()
        {
        }


        public IMvxCommand DalroliaRecordTrackingCommand
        {
            get
            {
                _dalroliaRecordTrackingCommand = _dalroliaRecordTrackingCommand
                    ?? new MvxCommand(DalroliaRecordTracking);
                return _dalroliaRecordTrackingCommand;
            }
        }

        /// <summary>
        /// The checks run in this order: date, location, then save in progress. The flag is set
        /// only once both inputs are valid.
        /// </summary>
        private async void DalroliaRecordTracking()
        {
            if (_trackingDateTime.Year == 1900)
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder { Title = string.Format("{0} Tracking", AppName), Message = "Please specify a date.", AlertType = AlertTypes.Error }, null);
                return;
            }
            if (string.IsNullOrEmpty(_userProfileStore.MapSearchDescription))
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder { Title = string.Format("{0} Tracking", AppName), Message = "Please specify postcode or location detail.", AlertType = AlertTypes.Error }, null);
                return;
            }
            // The flag stays set from here until ProcessParkingCreateBookingResult runs, so a
            // second tap during the save does nothing.
            if (_bookingInProgress == true)
            {
                return;
            }
            // Ensures the result object exists so the catch block in DalroliaRecordTrackingAsync
            // can record a failure on it.
            _userAddNoteResult = _userAddNoteResult ?? new Lorvonia.Core.API.UserAddNoteResult();

            _bookingInProgress = true;

            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Saving tracking ... Please wait");

            // The save runs synchronously inside this task. Awaiting it means the result is read
            // only after AddNote has returned or failed.
            await Task.Factory.StartNew(() =>
            {
                DalroliaRecordTrackingAsync();
            });

            Mvx.Resolve<IBusyIndicator>().HideBusy();

            ProcessParkingCreateBookingResult();
        }

        private void DalroliaRecordTrackingAsync()
        {
            try
            {
                // Starts from the device position. Each map coordinate is used only when it is not
                // zero, and each one is checked on its own, so a map latitude of exactly 0 falls
                // back to the device latitude.
                double longitude = Mvx.Resolve<IGeoData>().longitude;
                double latitude = Mvx.Resolve<IGeoData>().latitude;

                if(_userProfileStore.MapSearchLongitude!= 0)
                {
                    longitude = _userProfileStore.MapSearchLongitude;
                }

                if (_userProfileStore.MapSearchLatitude != 0)
                {
                    latitude = _userProfileStore.MapSearchLatitude;
                }

                string longNote = "";

                _dalroLiaTrackLongNote = new DalroLiaTrackLongNote();
                _dalroLiaTrackLongNote.TrackingTypeId = 100;
                _dalroLiaTrackLongNote.Latitude = latitude;
                _dalroLiaTrackLongNote.Longitude = longitude;
                // The validation above means the description is not empty here, so this gets the
                // chosen place and not the placeholder text.
                _dalroLiaTrackLongNote.LocaitonName = PostCodePlace;
                _dalroLiaTrackLongNote.TrackingDateTime = _trackingDateTime;

                foreach (DalroLiaSymptom q in _dalroLiaSymptoms)
                {
                    if(q.Selected == true)
                    {
                        // Only the symptom id is copied, with an empty name and Selected set to
                        // false, so the saved note records which symptoms were picked.
                        _dalroLiaTrackLongNote.Symptoms.Add(new DalroLiaSymptom(q.DalroLiaSymptomId, "", false));
                    }
                }

                // The whole long note is serialized to JSON with Json.NET and sent as the note's
                // body text.
                longNote = Newtonsoft.Json.JsonConvert.SerializeObject(_dalroLiaTrackLongNote);

                // The location text is sent as the short note and the JSON as the long note. A
                // successful call replaces the result object that was created before the save.
                _userAddNoteResult = _userManagementService.AddNote(_userProfileStore.AccessToken, PostCodePlace, longNote, (int)NoteTypes.Medisynq_user_tracking, _userProfileStore.UserId, -1);
            }
            catch (Exception ex)
            {
                // A failure is written onto the existing result object, so
                // ProcessParkingCreateBookingResult sees Success as false with the exception's
                // message.
                _userAddNoteResult.Success = false;
                _userAddNoteResult.Result = ex.Message;
            }
        }

        private void ProcessParkingCreateBookingResult()
        {
            // Cleared before the result is handled, so recording can start again whatever the
            // outcome.
            _bookingInProgress = false;

            if (_userAddNoteResult.Success)
            {
                // Builds a new collection and assigns it through DalroLiaTrackSessions so the
                // setter raises a change. Each existing note is copied field by field.
                ObservableCollection<DalroLiaTrackNote> tempCollection = new ObservableCollection<DalroLiaTrackNote>();

                for (int i = 0; i < _userProfileStore.DalroLiaTrackingSessions.Count; i++)
                {
                    tempCollection.Add(new DalroLiaTrackNote()
                    {
                        NoteId = _userProfileStore.DalroLiaTrackingSessions[i].NoteId,
                        ShortNote = _userProfileStore.DalroLiaTrackingSessions[i].ShortNote,
                        DateAdded = _userProfileStore.DalroLiaTrackingSessions[i].DateAdded,
                        LongNote = _userProfileStore.DalroLiaTrackingSessions[i].LongNote
                    });
                }

                // The new entry goes at index 0 with NoteId -1, and it takes PostCodePlace before
                // the next line clears it, so the order of these lines matters.
                tempCollection.Insert(0, new DalroLiaTrackNote() { NoteId = -1, ShortNote = PostCodePlace, DateAdded = _trackingDateTime, LongNote = _dalroLiaTrackLongNote });
                DalroLiaTrackSessions = tempCollection;
                // Clears the store's description, so the label shows "Select location" again and
                // the next entry needs a location picked again.
                PostCodePlace = "";

                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder { Title = string.Format("{0} Tracking", AppName), Message = _userAddNoteResult.Result, AlertType = AlertTypes.Error }, null);
            }
            else
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder { Title = string.Format("{0} Tracking", AppName), Message = _userAddNoteResult.Result, AlertType = AlertTypes.Error }, null);
            }
            Mvx.Resolve<IBusyIndicator>().HideBusy();
        }
    }
}
