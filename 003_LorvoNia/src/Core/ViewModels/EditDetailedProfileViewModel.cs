/*
 * Backs a profile-editing screen. It loads stored profile answers into display texts, lets the
 * user change them through list popups and an address lookup, then sends everything to the
 * user-management service. The constructor builds the year and option lists and then calls Setup,
 * which turns stored row indices and values from the profile store into the texts the view binds
 * to. Each of the seven selection commands opens a popup at coordinates the view supplies. Its
 * callback updates the display text and the store: the option lists store the picked row index,
 * and the year popup stores a new date of birth. FindAddress and UpdateDetailsCommand each run a
 * worker on a background task behind a busy indicator, then read the outcome the worker left in
 * shared fields.
 */
using Cirrious.MvvmCross.ViewModels;
using Cirrious.CrossCore;
using System.Collections.Generic;
using System;
using System.Linq;
using Lorvonia.Core.UiHelpers;
using Lorvonia.Core.Local;
using Cirrious.CrossCore.Platform;
using Lorvonia.Core.Utilities;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Services;

namespace Lorvonia.Core.ViewModels
{
    /// <summary>
    /// The string properties raise change notifications so bound views refresh. The button
    /// coordinate properties and DoctorHospital do not, so a view only sees their values when it
    /// reads them.
    /// </summary>
    public class EditDetailedProfileViewModel : MvxViewModel
    {
        /// <summary>
        /// Each command is created on the first read of its property and the same instance is
        /// returned after that.
        /// </summary>
        private IMvxCommand _ageButtonCommand;
        private IMvxCommand _veryHighRiskButtonCommand;
        private IMvxCommand _highRiskButtonCommand;
        private IMvxCommand _keyWorkerButtonCommand;
        private IMvxCommand _healthWorkerButtonCommand;
        private IMvxCommand _genderButtonCommand;
        private IMvxCommand _ethnicityButtonCommand;

        /// <summary>
        /// Texts shown on the selection buttons. Setup fills them with either a prompt or the
        /// stored answer, and the popup callbacks replace them with the picked entry.
        /// </summary>
        private string _selectedAgeText;
        private string _selectedVeryHighRiskText;
        private string _selectedHighRiskText;
        private string _selectedKeyWorkerText;
        private string _selectedHealthWorkerText;
        private string _selectedGenderText;
        private string _selectedEthnicityText;

        /// <summary>
        /// Screen position and width for each popup. The view writes these through the public
        /// properties, and the click handlers read them when a popup is opened, so they must be set
        /// before a button is pressed.
        /// </summary>
        private int _buttonAgeX;
        private int _buttonAgeY;
        private int _buttonVeryHighRiskX;
        private int _buttonHighRiskX;
        private int _buttonKeyWorkerX;
        private int _buttonHealthWorkerX;
        private int _buttonGenderX;
        private int _buttonEthnicityX;
        private int _buttonVeryHighRiskY;
        private int _buttonHighRiskY;
        private int _buttonKeyWorkerY;
        private int _buttonHealthWorkerY;
        private int _buttonGenderY;
        private int _buttonEthnicityY;
        private int _buttonWidth;
        /// <summary>
        /// Years offered in the year-of-birth popup, in ascending order. A popup row index maps
        /// straight to a year through this list.
        /// </summary>
        private List<int> _ages;

        /// <summary>
        /// Option lists for the six remaining popups. Their order matters: the store keeps
        /// positions in these lists, and Setup and the callbacks index them with those positions.
        /// </summary>
        private DalroLiaVeryHighRisks _dalroLiaVeryHighRisks;
        private DalroLiaHighRisks _dalroLiaHighRisks;
        private DalroLiaKeyWorkers _dalroLiaKeyWorkers;
        private DalroLiaHealthWorkers _dalroLiaHealthWorkers;
        private Genders _genders;
        private Ethnicitys _ethnicitys;

        /// <summary>
        /// Free-text form fields bound to the view. The house name/number and postcode feed the
        /// address lookup. Weight and height stay strings until UpdateDetailsAsync parses them.
        /// </summary>
        private string _houseNameNo;
        private string _postcode;
        private string _address;
        private string _doctorHospital;
        private string _weight;
        private string _height;
        private string _instruction;

        private readonly IUserManagementService _userManagementService;
        private readonly IUserProfileStore _userProfileStore;
        /// <summary>
        /// Results of the two service calls. The background worker writes them and UpdateDetails
        /// reads them after its await, so they are shared between threads.
        /// </summary>
        private API.UserUpdateProfileResult _userUpdateProfileResult;
        private API.UserUpdatePreferencesResult _userUpdatePreferencesResult;


        /// <summary>
        /// The lists must exist before Setup runs, because Setup indexes them with the stored
        /// positions.
        /// </summary>
        public EditDetailedProfileViewModel(IUserManagementService userManagementService, IUserProfileStore userProfileStore)
        {
            _userManagementService = userManagementService;
            _userProfileStore = userProfileStore;

            _ages = (_ages == null) ? new List<int>() : _ages;
            _ages.Clear();
            // The list runs from the year a hundred years before now up to the current year,
            // inclusive, giving 101 entries. Index 0 is the earliest year and index 100 is the
            // current year.
            int min = DateTime.Now.Year - 100;
            for (int s = min; s <= DateTime.Now.Year; s++)
            {
                _ages.Add(s);
            }


            _dalroLiaHighRisks = (_dalroLiaHighRisks == null) ? new DalroLiaHighRisks() : _dalroLiaHighRisks;
            _dalroLiaKeyWorkers = (_dalroLiaKeyWorkers == null) ? new DalroLiaKeyWorkers() : _dalroLiaKeyWorkers;
            _dalroLiaVeryHighRisks = (_dalroLiaVeryHighRisks == null) ? new DalroLiaVeryHighRisks() : _dalroLiaVeryHighRisks;
            _dalroLiaHealthWorkers = (_dalroLiaHealthWorkers == null) ? new DalroLiaHealthWorkers() : _dalroLiaHealthWorkers;
            _genders = (_genders == null) ? new Genders() : _genders;
            _ethnicitys = (_ethnicitys == null) ? new Ethnicitys() : _ethnicitys;

            // Starting these as empty strings lets FindAddressClickAsync call Trim and ToUpper on
            // them without a prior edit.
            _houseNameNo = "";
            _postcode = "";

            // Called last so that all option lists are already filled.
            Setup();
        }

        /// <summary>
        /// Bound by the view. The command runs AgeButtonClicked, which opens the year popup.
        /// </summary>
        public IMvxCommand AgeButtonCommand
        {
            get
            {
                _ageButtonCommand = _ageButtonCommand ?? new MvxCommand(AgeButtonClicked);
                return _ageButtonCommand;
            }
        }

        public IMvxCommand VeryHighRiskButtonCommand
        {
            get
            {
                _veryHighRiskButtonCommand = _veryHighRiskButtonCommand ?? new MvxCommand(VeryHighRiskButtonClicked);
                return _veryHighRiskButtonCommand;
            }
        }

        public IMvxCommand HighRiskButtonCommand
        {
            get
            {
                _highRiskButtonCommand = _highRiskButtonCommand ?? new MvxCommand(HighRiskButtonClicked);
                return _highRiskButtonCommand;
            }
        }

        public IMvxCommand KeyWorkerButtonCommand
        {
            get
            {
                _keyWorkerButtonCommand = _keyWorkerButtonCommand ?? new MvxCommand(KeyWorkerButtonClicked);
                return _keyWorkerButtonCommand;
            }
        }

        public IMvxCommand HealthWorkerButtonCommand
        {
            get
            {
                _healthWorkerButtonCommand = _healthWorkerButtonCommand ?? new MvxCommand(HealthWorkerButtonClicked);
                return _healthWorkerButtonCommand;
            }
        }

        public IMvxCommand EthnicityButtonCommand
        {
            get
            {
                _ethnicityButtonCommand = _ethnicityButtonCommand ?? new MvxCommand(EthnicityButtonClicked);
                return _ethnicityButtonCommand;
            }
        }

        public IMvxCommand GenderButtonCommand
        {
            get
            {
                _genderButtonCommand = _genderButtonCommand ?? new MvxCommand(GenderButtonClicked);
                return _genderButtonCommand;
            }
        }

        /// <summary>
        /// Only an input for the address lookup. It is cleared after a successful search.
        /// </summary>
        public string HouseNameNo
        {
            get { return _houseNameNo; }
            set
            {
                _houseNameNo = value;
                RaisePropertyChanged(() => HouseNameNo);
            }
        }

        public string Postcode
        {
            get { return _postcode; }
            set
            {
                _postcode = value;
                RaisePropertyChanged(() => Postcode);
            }
        }


        /// <summary>
        /// Display text only. The structured address the profile is saved with lives in
        /// _userProfileStore.Address, which FindAddressClickAsync sets.
        /// </summary>
        public string Address
        {
            get { return _address; }
            set
            {
                _address = value;
                RaisePropertyChanged(() => Address);
            }
        }

        /// <summary>
        /// Shows only the birth year, or a prompt when no date of birth is stored.
        /// </summary>
        public string SelectedAgeText
        {
            get
            {
                return _selectedAgeText;
            }

            set
            {
                _selectedAgeText = value;
                RaisePropertyChanged(() => SelectedAgeText);
            }
        }


        public string SelectedVeryHighRiskText
        {
            get
            {
                return _selectedVeryHighRiskText;
            }

            set
            {
                _selectedVeryHighRiskText = value;
                RaisePropertyChanged(() => SelectedVeryHighRiskText);
            }
        }

        public string SelectedHighRiskText
        {
            get
            {
                return _selectedHighRiskText;
            }

            set
            {
                _selectedHighRiskText = value;
                RaisePropertyChanged(() => SelectedHighRiskText);
            }
        }

        public string SelectedKeyWorkerText
        {
            get
            {
                return _selectedKeyWorkerText;
            }

            set
            {
                _selectedKeyWorkerText = value;
                RaisePropertyChanged(() => SelectedKeyWorkerText);
            }
        }

        public string SelectedHealthWorkerText
        {
            get
            {
                return _selectedHealthWorkerText;
            }

            set
            {
                _selectedHealthWorkerText = value;
                RaisePropertyChanged(() => SelectedHealthWorkerText);
            }
        }

        public string SelectedEthnicityText
        {
            get
            {
                return _selectedEthnicityText;
            }

            set
            {
                _selectedEthnicityText = value;
                RaisePropertyChanged(() => SelectedEthnicityText);
            }
        }

        public string SelectedGenderText
        {
            get
            {
                return _selectedGenderText;
            }

            set
            {
                _selectedGenderText = value;
                RaisePropertyChanged(() => SelectedGenderText);
            }
        }


        /// <summary>
        /// Each row shows a year and carries the same year as its value. AgeCallBack, however,
        /// reads the row index, not the value.
        /// </summary>
        private void AgeButtonClicked()
        {
            ListPopupBuilder myPopup = new ListPopupBuilder();
            myPopup.Title = "Year of birth";
            myPopup.ListItems = _ages.Select(i => new ListItem(i.ToString(), i)).ToList();
            myPopup.X = _buttonAgeX;
            myPopup.Y = _buttonAgeY;
            myPopup.Width = _buttonWidth;
            myPopup.Centred = false;
            // The popup reports the chosen row through AgeCallBack.
            Mvx.Resolve<IListPopup>().DisplayListPopup(this, myPopup, AgeCallBack, false);
        }

		public void AgeCallBack(object sender, ListPopupResult e)
		{
			// e.itemSelected is a row position in _ages. For example, row 0 gives the year a
			// hundred years back.
			_selectedAgeText = _ages [e.itemSelected].ToString ();
			SelectedAgeText = _ages [e.itemSelected].ToString ();
			// Fills in a placeholder so the next step has a month and day to keep.
			_userProfileStore.DateOfBirth = _userProfileStore.DateOfBirth ?? new DateTime (1900, 1, 1);
			// Only the year changes; the stored month and day are kept. If no date was stored, 1
			// January is used. For example, 15 March 1980 with 1975 picked becomes 15 March 1975.
			// A stored 29 February with a non-leap year picked becomes 28 February.
			_userProfileStore.DateOfBirth = new DateTime (_ages [e.itemSelected], _userProfileStore.DateOfBirth.Value.Month, Math.Min (_userProfileStore.DateOfBirth.Value.Day, DateTime.DaysInMonth (_ages [e.itemSelected], _userProfileStore.DateOfBirth.Value.Month)));
		}

        /// <summary>
        /// Builds the popup from _dalroLiaVeryHighRisks in list order, so a row index returned here
        /// matches a position in that list.
        /// </summary>
        private void VeryHighRiskButtonClicked()
        {
            ListPopupBuilder myPopup = new ListPopupBuilder();
            myPopup.Title = "Very high risk";
            myPopup.ListItems = _dalroLiaVeryHighRisks.Select(i => new ListItem(i.Name, i.DalroLiaVeryHighRiskId)).ToList();
            myPopup.X = _buttonVeryHighRiskX;
            myPopup.Y = _buttonVeryHighRiskY;
            myPopup.Width = _buttonWidth;
            myPopup.Centred = false;
            // The row count passed to the popup differs per list: 3 here and for high risk, 2 for
            // key worker and ethnicity, and 1 for health worker and gender.
            myPopup.NumberLabelRows = 3;
            Mvx.Resolve<IListPopup>().DisplayListPopup(this, myPopup, VeryHighRiskButtonCallBack, false);
        }

        public void VeryHighRiskButtonCallBack(object sender, ListPopupResult e)
        {
            // The button text comes from the entry's ToString, whereas Setup shows the entry's
            // Name when it reloads.
            _selectedVeryHighRiskText = _dalroLiaVeryHighRisks[e.itemSelected].ToString();
            SelectedVeryHighRiskText = _dalroLiaVeryHighRisks[e.itemSelected].ToString();
            // The store keeps the row index from the popup, not the DalroLiaVeryHighRiskId given
            // to the ListItem. Setup and UpdateDetailsAsync both treat it as that index, and -1
            // means unanswered. The order of the list must therefore not change between saving and
            // reloading.
            _userProfileStore.DalroLia_Are_you_at_VERY_HIGH_risk = e.itemSelected;
        }

        /// <summary>
        /// Same pattern as the very-high-risk popup, over _dalroLiaHighRisks.
        /// </summary>
        private void HighRiskButtonClicked()
        {
            ListPopupBuilder myPopup = new ListPopupBuilder();
            myPopup.Title = "High risk";
            myPopup.ListItems = _dalroLiaHighRisks.Select(i => new ListItem(i.Name, i.DalroLiaHighRiskId)).ToList();
            myPopup.X = _buttonHighRiskX;
            myPopup.Y = _buttonHighRiskY;
            myPopup.Width = _buttonWidth;
            myPopup.Centred = false;
            myPopup.NumberLabelRows = 3;
            Mvx.Resolve<IListPopup>().DisplayListPopup(this, myPopup, HighRiskButtonCallBack, false);
        }

        public void HighRiskButtonCallBack(object sender, ListPopupResult e)
        {
            _selectedHighRiskText = _dalroLiaHighRisks[e.itemSelected].ToString();
            SelectedHighRiskText = _dalroLiaHighRisks[e.itemSelected].ToString();
            // Stores the row position. Setup reads it back as an index into _dalroLiaHighRisks,
            // and UpdateDetailsAsync sends it unless it is -1.
            _userProfileStore.DalroLia_Are_you_at_HIGH_risk = e.itemSelected;
        }


        /// <summary>
        /// Same pattern as the other option popups, over _dalroLiaKeyWorkers with two label rows.
        /// </summary>
        private void KeyWorkerButtonClicked()
        {
            ListPopupBuilder myPopup = new ListPopupBuilder();
            myPopup.Title = "Key worker";
            myPopup.ListItems = _dalroLiaKeyWorkers.Select(i => new ListItem(i.Name, i.DalroLiaKeyWorkerId)).ToList();
            myPopup.X = _buttonKeyWorkerX;
            myPopup.Y = _buttonKeyWorkerY;
            myPopup.Width = _buttonWidth;
            myPopup.Centred = false;
            myPopup.NumberLabelRows = 2;
            Mvx.Resolve<IListPopup>().DisplayListPopup(this, myPopup, KeyWorkerButtonCallBack, false);
        }

        public void KeyWorkerButtonCallBack(object sender, ListPopupResult e)
        {
            _selectedKeyWorkerText = _dalroLiaKeyWorkers[e.itemSelected].ToString();
            SelectedKeyWorkerText = _dalroLiaKeyWorkers[e.itemSelected].ToString();
            // Stores the row position of the choice, not its DalroLiaKeyWorkerId.
            _userProfileStore.DalroLia_Are_you_a_key_worker = e.itemSelected;
        }

        /// <summary>
        /// Same pattern, over _dalroLiaHealthWorkers with one label row.
        /// </summary>
        private void HealthWorkerButtonClicked()
        {
            ListPopupBuilder myPopup = new ListPopupBuilder();
            myPopup.Title = "Health worker";
            myPopup.ListItems = _dalroLiaHealthWorkers.Select(i => new ListItem(i.Name, i.DalroLiaHealthWorkerId)).ToList();
            myPopup.X = _buttonHealthWorkerX;
            myPopup.Y = _buttonHealthWorkerY;
            myPopup.Width = _buttonWidth;
            myPopup.Centred = false;
            myPopup.NumberLabelRows = 1;
            Mvx.Resolve<IListPopup>().DisplayListPopup(this, myPopup, HealthWorkerButtonCallBack, false);
        }

        /// <summary>
        /// Same pattern, over _ethnicitys. The ListItem carries EthnicityId, but only the row index
        /// comes back to the store.
        /// </summary>
        private void EthnicityButtonClicked()
        {
            ListPopupBuilder myPopup = new ListPopupBuilder();
            myPopup.Title = "Ethnicity";
            myPopup.ListItems = _ethnicitys.Select(i => new ListItem(i.Name, i.EthnicityId)).ToList();
            myPopup.X = _buttonEthnicityX;
            myPopup.Y = _buttonEthnicityY;
            myPopup.Width = _buttonWidth;
            myPopup.Centred = false;
			myPopup.NumberLabelRows = 2;
            Mvx.Resolve<IListPopup>().DisplayListPopup(this, myPopup, EthnicityButtonCallBack, false);
        }

        /// <summary>
        /// Same pattern, over _genders with one label row.
        /// </summary>
        private void GenderButtonClicked()
        {
            ListPopupBuilder myPopup = new ListPopupBuilder();
            myPopup.Title = "Gender";
            myPopup.ListItems = _genders.Select(i => new ListItem(i.Name, i.GenderId)).ToList();
            myPopup.X = _buttonGenderX;
            myPopup.Y = _buttonGenderY;
            myPopup.Width = _buttonWidth;
            myPopup.Centred = false;
			myPopup.NumberLabelRows = 1;
            Mvx.Resolve<IListPopup>().DisplayListPopup(this, myPopup, GenderButtonCallBack, false);
        }

        public void EthnicityButtonCallBack(object sender, ListPopupResult e)
        {
            _selectedEthnicityText = _ethnicitys[e.itemSelected].ToString();
            SelectedEthnicityText = _ethnicitys[e.itemSelected].ToString();
            // The store's EthnicityId holds the row position, not the EthnicityId given to the
            // ListItem. Setup indexes _ethnicitys with it, and UpdateDetailsAsync sends it unless
            // it is -1.
            _userProfileStore.EthnicityId = e.itemSelected;
        }

		public void HealthWorkerButtonCallBack(object sender, ListPopupResult e)
        {
            _selectedHealthWorkerText = _dalroLiaHealthWorkers[e.itemSelected].ToString();
            SelectedHealthWorkerText = _dalroLiaHealthWorkers[e.itemSelected].ToString();
            // Stores the row position. Setup reads it back as an index into
            // _dalroLiaHealthWorkers.
            _userProfileStore.DalroLia_Are_you_a_health_worker = e.itemSelected;
        }

        public void GenderButtonCallBack(object sender, ListPopupResult e)
        {
            _selectedGenderText = _genders[e.itemSelected].ToString();
            SelectedGenderText = _genders[e.itemSelected].ToString();
            // Stores the row position as GenderId. UpdateDetailsAsync passes that value to
            // UpdateProfile, and Setup indexes _genders with it.
            _userProfileStore.GenderId = e.itemSelected;
        }

        /// <summary>
        /// Plain setter with no change notification. The value matters only when AgeButtonClicked
        /// reads it.
        /// </summary>
        public int ButtonAgeX
        {
            get
            {
                return _buttonAgeX;
            }

            set
            {
                _buttonAgeX = value;
            }
        }

        public int ButtonAgeY
        {
            get
            {
                return _buttonAgeY;
            }

            set
            {
                _buttonAgeY = value;
            }
        }

        public int ButtonVeryHighRiskX
        {
            get
            {
                return _buttonVeryHighRiskX;
            }

            set
            {
                _buttonVeryHighRiskX = value;
            }
        }

        public int ButtonVeryHighRiskY
        {
            get
            {
                return _buttonVeryHighRiskY;
            }

            set
            {
                _buttonVeryHighRiskY = value;
            }
        }

        public int ButtonHighRiskX
        {
            get
            {
                return _buttonHighRiskX;
            }

            set
            {
                _buttonHighRiskX = value;
            }
        }

        public int ButtonHighRiskY
        {
            get
            {
                return _buttonHighRiskY;
            }

            set
            {
                _buttonHighRiskY = value;
            }
        }

        public int ButtonKeyWorkerX
        {
            get
            {
                return _buttonKeyWorkerX;
            }

            set
            {
                _buttonKeyWorkerX = value;
            }
        }

        public int ButtonKeyWorkerY
        {
            get
            {
                return _buttonKeyWorkerY;
            }

            set
            {
                _buttonKeyWorkerY = value;
            }
        }

        public int ButtonHealthWorkerX
        {
            get
            {
                return _buttonHealthWorkerX;
            }

            set
            {
                _buttonHealthWorkerX = value;
            }
        }

        public int ButtonHealthWorkerY
        {
            get
            {
                return _buttonHealthWorkerY;
            }

            set
            {
                _buttonHealthWorkerY = value;
            }
        }

        public int ButtonEthnicityX
        {
            get
            {
                return _buttonEthnicityX;
            }

            set
            {
                _buttonEthnicityX = value;
            }
        }

        public int ButtonEthnicityY
        {
            get
            {
                return _buttonEthnicityY;
            }

            set
            {
                _buttonEthnicityY = value;
            }
        }

        public int ButtonGenderX
        {
            get
            {
                return _buttonGenderX;
            }

            set
            {
                _buttonGenderX = value;
            }
        }

        public int ButtonGenderY
        {
            get
            {
                return _buttonGenderY;
            }

            set
            {
                _buttonGenderY = value;
            }
        }

        /// <summary>
        /// One width shared by every popup this class opens.
        /// </summary>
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

        public string Instruction
        {
            get { return _instruction; }
            set
            {
                _instruction = value;
                RaisePropertyChanged(() => Instruction);
            }
        }

        /// <summary>
        /// Kept as text. UpdateDetailsAsync writes it to the store only when
        /// ValidateFormData.IsNumeric accepts it; otherwise the stored weight is left unchanged.
        /// </summary>
        public string Weight
        {
            get { return _weight; }
            set
            {
                _weight = value;
                RaisePropertyChanged(() => Weight);
            }
        }

        /// <summary>
        /// Same handling as Weight. Setup fills it only when the stored height is above zero.
        /// </summary>
        public string Height
        {
            get { return _height; }
            set
            {
                _height = value;
                RaisePropertyChanged(() => Height);
            }
        }

        /// <summary>
        /// The setter does not raise a change notification, including when Setup assigns the stored
        /// value.
        /// </summary>
        public string DoctorHospital
        {
            get { return _doctorHospital; }
            set
            {
                _doctorHospital = value;
            }
        }


        private IMvxCommand _findAddressCommand;
        public IMvxCommand FindAddress
        {
            get
            {
                _findAddressCommand = _findAddressCommand ?? new MvxCommand(FindAddressClick);
                return _findAddressCommand;
            }
        }

        /// <summary>
        /// Written by FindAddressClickAsync on the background task and read by FindAddressClick
        /// after the await. It is reset first so that a result from a previous search cannot carry
        /// over.
        /// </summary>
        private bool _findAddressSuccessful;
        /// <summary>
        /// The busy indicator covers the whole lookup. The error alert appears only when the worker
        /// left the flag false: either the lookup returned null or it threw.
        /// </summary>
        private async void FindAddressClick()
        {
            _findAddressSuccessful = false;
            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Finding address ... Please wait");
            // The worker runs synchronously inside the task, so the await ends only after the
            // lookup and all property updates have finished.
            await System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                FindAddressClickAsync();
            });
            Mvx.Resolve<IBusyIndicator>().HideBusy();

            if (!_findAddressSuccessful)
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder { Title = "Edit profile", Message = "Could not find address, please try again.", AlertType = Enums.AlertTypes.Error });
            }
        }

        /// <summary>
        /// Runs off the UI thread. Every outcome is reported through _findAddressSuccessful and the
        /// properties it sets.
        /// </summary>
        private void FindAddressClickAsync()
        {
            try
            {
                // If either input is null, Trim or ToUpper throws, the catch clears the flag, and
                // the user sees the error alert.
                var houseNameNo = _houseNameNo.Trim().ToUpper();
                // Removes every space, so " ab1 2cd " becomes "AB12CD". The house value is only
                // trimmed, so its inner spaces remain.
                var postcode = _postcode.ToUpper().Replace(" ", "");

                // A missing house or postcode counts as success. No lookup happens, nothing
                // changes, and no error alert is shown.
                if (houseNameNo.Length == 0 || postcode.Length == 0)
                {
                    _findAddressSuccessful = true;
                    return;
                }

                // A null result leaves the flag false from FindAddressClick, which produces the
                // error alert.
                var result = AddressFinder.FindAddress(houseNameNo, postcode);
                if (result != null)
                {
                    _userProfileStore.Address = result;
                    // Builds the display from LineNumber1, a newline, then LineNumber2,
                    // LineNumber4 and the postcode separated by spaces. Setup formats a stored
                    // address the same way.
                    Address = result.LineNumber1 + "\n" +
                        result.LineNumber2 + " " + result.LineNumber4 + " " + result.PostCode;
                    _findAddressSuccessful = true;
                    // The inputs are cleared only on success, so after a failed search they stay
                    // in place to retry.
                    HouseNameNo = "";
                    Postcode = "";
                }
            }
            catch (Exception)
            {
                _findAddressSuccessful = false;
            }
        }


        private IMvxCommand _updateDetailsCommand;
        /// <summary>
        /// Bound to the save button. A successful save closes this view model through
        /// AlertCallBack.
        /// </summary>
        public IMvxCommand UpdateDetailsCommand
        {
            get
            {
                _updateDetailsCommand = _updateDetailsCommand ?? new MvxCommand(UpdateDetails);
                return _updateDetailsCommand;
            }
        }
        /// <summary>
        /// Runs the save on a background task, then chooses one of three alerts. Both calls
        /// succeeding gives a success alert with the profile message, which closes the screen when
        /// dismissed. A profile failure shows the profile message. Otherwise the preferences
        /// message is shown.
        /// </summary>
        private async void UpdateDetails()
        {
            // Both results must exist before the worker runs. The catch in UpdateDetailsAsync
            // writes into _userUpdateProfileResult, and the checks after the await read both
            // results even if a service call never ran.
            _userUpdateProfileResult = (_userUpdateProfileResult == null) ? new API.UserUpdateProfileResult() : _userUpdateProfileResult;
            _userUpdatePreferencesResult = (_userUpdatePreferencesResult == null) ? new API.UserUpdatePreferencesResult() : _userUpdatePreferencesResult;

            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Updating ... Please wait");
            await System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                UpdateDetailsAsync();
            });
            Mvx.Resolve<IBusyIndicator>().HideBusy();

            // Profile failure is checked before preferences failure, so when both fail only the
            // profile message is shown.
            if (_userUpdateProfileResult.Success && _userUpdatePreferencesResult.Success)
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder { Title = "Risk profile", Message = _userUpdateProfileResult.Result, AlertType = Enums.AlertTypes.Success }, AlertCallBack);
            }
            else if (!_userUpdateProfileResult.Success)
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder { Title = "Risk profile", Message = _userUpdateProfileResult.Result, AlertType = Enums.AlertTypes.Error });
            }
            else
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder { Title = "Risk profile", Message = _userUpdatePreferencesResult.Result, AlertType = Enums.AlertTypes.Error });
            }
        }

        /// <summary>
        /// Dismissing the success alert closes this view model.
        /// </summary>
        public void AlertCallBack(object sender, AlertPopupResult e)
        {
            Close(this);
        }


        /// <summary>
        /// Writes form values into the store, calls UpdateProfile, then builds a settings request
        /// from the store and calls UpdatePreferences. Nothing is returned; the outcome is left in
        /// the two result fields.
        /// </summary>
        private void UpdateDetailsAsync()
        {
            try
            {

                // Copied unconditionally, so an empty or null doctor/hospital entry replaces the
                // stored one.
                _userProfileStore.DalroLia_Name_of_Doctor_surgery_or_Hospital = _doctorHospital;
                // A non-numeric entry is skipped, not rejected, so the previous stored weight is
                // saved instead.
                if (ValidateFormData.IsNumeric(_weight))
                {
                    _userProfileStore.Weight = int.Parse(_weight);
                }

                if (ValidateFormData.IsNumeric(_height))
                {
                    _userProfileStore.Height = int.Parse(_height);
                }



                // The profile is sent first. If this call throws, UpdatePreferences is never
                // called and _userUpdatePreferencesResult keeps its earlier value.
                _userUpdateProfileResult = _userManagementService.UpdateProfile(_userProfileStore.AccessToken,
                _userProfileStore.MobileNumber,
                _userProfileStore.EmailAddress,
                _userProfileStore.Title,
                _userProfileStore.FirstName,
                _userProfileStore.LastName,
                _userProfileStore.DateOfBirth,
                _userProfileStore.Address,
                _userProfileStore.GenderId
                );


                // Each setting pairs a fixed TypeId with a value string. The doctor/hospital
                // setting is always included, and each of the others is added only when its stored
                // value is not -1.
                List<LorvoNia.Common.DomainEntities.UserManagement.UserSettingDetails> userSettingsList = new List<LorvoNia.Common.DomainEntities.UserManagement.UserSettingDetails>();
                LorvoNia.Common.DomainEntities.UserManagement.UserSettingDetails details = new LorvoNia.Common.DomainEntities.UserManagement.UserSettingDetails();
                details.TypeId = 4001;
                details.Value = _doctorHospital;
                userSettingsList.Add(details);

                // -1 marks an unanswered question, so unanswered questions are left out of the
                // request rather than sent.
                if (_userProfileStore.DalroLia_Are_you_at_VERY_HIGH_risk != -1)
                {
                    LorvoNia.Common.DomainEntities.UserManagement.UserSettingDetails details2 = new LorvoNia.Common.DomainEntities.UserManagement.UserSettingDetails();
                    details2.TypeId = 4002;
                    details2.Value = _userProfileStore.DalroLia_Are_you_at_VERY_HIGH_risk.ToString();
                    userSettingsList.Add(details2);
                }

                if (_userProfileStore.DalroLia_Are_you_at_HIGH_risk != -1)
                {
                    LorvoNia.Common.DomainEntities.UserManagement.UserSettingDetails details3 = new LorvoNia.Common.DomainEntities.UserManagement.UserSettingDetails();
                    details3.TypeId = 4003;
                    details3.Value = _userProfileStore.DalroLia_Are_you_at_HIGH_risk.ToString();
                    userSettingsList.Add(details3);
                }


                if (_userProfileStore.DalroLia_Are_you_a_key_worker != -1)
                {
                    LorvoNia.Common.DomainEntities.UserManagement.UserSettingDetails details4 = new LorvoNia.Common.DomainEntities.UserManagement.UserSettingDetails();
                    details4.TypeId = 4004;
                    details4.Value = _userProfileStore.DalroLia_Are_you_a_key_worker.ToString();
                    userSettingsList.Add(details4);
                }

                if (_userProfileStore.DalroLia_Are_you_a_health_worker != -1)
                {
                    LorvoNia.Common.DomainEntities.UserManagement.UserSettingDetails details5 = new LorvoNia.Common.DomainEntities.UserManagement.UserSettingDetails();
                    details5.TypeId = 4005;
                    details5.Value = _userProfileStore.DalroLia_Are_you_a_health_worker.ToString();
                    userSettingsList.Add(details5);
                }

                // The ethnicity row index is sent as its text form. For example, the third row in
                // _ethnicitys is sent as "2".
                if (_userProfileStore.EthnicityId != -1)
                {
                    LorvoNia.Common.DomainEntities.UserManagement.UserSettingDetails details6 = new LorvoNia.Common.DomainEntities.UserManagement.UserSettingDetails();
                    details6.TypeId = 1102;
                    details6.Value = _userProfileStore.EthnicityId.ToString();
                    userSettingsList.Add(details6);
                }


                // Weight and height use -1 for no value, the same as the option answers.
                if (_userProfileStore.Weight != -1)
                {
                    LorvoNia.Common.DomainEntities.UserManagement.UserSettingDetails details7 = new LorvoNia.Common.DomainEntities.UserManagement.UserSettingDetails();
                    details7.TypeId = 1101;
                    details7.Value = _userProfileStore.Weight.ToString();
                    userSettingsList.Add(details7);
                }


                if (_userProfileStore.Height != -1)
                {
                    LorvoNia.Common.DomainEntities.UserManagement.UserSettingDetails details8 = new LorvoNia.Common.DomainEntities.UserManagement.UserSettingDetails();
                    details8.TypeId = 1100;
                    details8.Value = _userProfileStore.Height.ToString();
                    userSettingsList.Add(details8);
                }

                // Both service calls use the access token held in the profile store.
                LorvoNia.Common.DomainEntities.UserManagement.AddUserSettingsRequest req = new LorvoNia.Common.DomainEntities.UserManagement.AddUserSettingsRequest();
                req.UserSettings = userSettingsList;
                _userUpdatePreferencesResult = _userManagementService.UpdatePreferences(_userProfileStore.AccessToken, req);

            }
            catch (Exception ex)
            {
                // Any exception, such as int.Parse failing on digits too large for an int, is
                // reported as a profile failure with the exception message. UpdateDetails then
                // shows that message as an error.
                _userUpdateProfileResult.Success = false;
                _userUpdateProfileResult.Result = ex.Message;
                return;
            }
        }

        /// <summary>
        /// Turns stored values into display texts. Called from the constructor, after the option
        /// lists are built. Stored positions are used directly as list indices, and -1 means
        /// unanswered.
        /// </summary>
        public void Setup()
        {
            DoctorHospital = _userProfileStore.DalroLia_Name_of_Doctor_surgery_or_Hospital;
            // Zero or negative values leave the field unset, so the input shows empty rather than
            // 0 or -1.
            if (_userProfileStore.Weight > 0)
            {
                Weight = _userProfileStore.Weight.ToString();
            }
            if (_userProfileStore.Height > 0)
            {
                Height = _userProfileStore.Height.ToString();
            }




            // Only the year is shown. Month and day remain in the store and are kept when a new
            // year is picked.
            if (!_userProfileStore.DateOfBirth.HasValue)
            {
                SelectedAgeText = "Select your year of birth";
            }
            else
            {
                SelectedAgeText = _userProfileStore.DateOfBirth.Value.Year.ToString();
            }

            if (_userProfileStore.DalroLia_Are_you_at_VERY_HIGH_risk == -1)
            {
                SelectedVeryHighRiskText = "Are you in a very high risk category?";
            }
            else
            {
                // Uses the entry's Name, while the popup callbacks show its ToString.
                SelectedVeryHighRiskText = _dalroLiaVeryHighRisks[_userProfileStore.DalroLia_Are_you_at_VERY_HIGH_risk].Name;
            }

            if (_userProfileStore.DalroLia_Are_you_at_HIGH_risk == -1)
            {
                SelectedHighRiskText = "Are you in a high risk category?";
            }
            else
            {
                SelectedHighRiskText = _dalroLiaHighRisks[_userProfileStore.DalroLia_Are_you_at_HIGH_risk].Name;
            }

            if (_userProfileStore.DalroLia_Are_you_a_key_worker == -1)
            {
                SelectedKeyWorkerText = "Are you a key worker?";
            }
            else
            {
                SelectedKeyWorkerText = _dalroLiaKeyWorkers[_userProfileStore.DalroLia_Are_you_a_key_worker].Name;
            }

            if (_userProfileStore.DalroLia_Are_you_a_health_worker == -1)
            {
                SelectedHealthWorkerText = "Are you a health worker?";
            }
            else
            {
                SelectedHealthWorkerText = _dalroLiaHealthWorkers[_userProfileStore.DalroLia_Are_you_a_health_worker].Name;
            }

            if (_userProfileStore.EthnicityId == -1)
            {
                SelectedEthnicityText = "Ethnicity";
            }
            else
            {
                SelectedEthnicityText = _ethnicitys[_userProfileStore.EthnicityId].Name;
            }

            // GenderId is nullable, so both null and -1 count as unanswered.
            if (!_userProfileStore.GenderId.HasValue || _userProfileStore.GenderId == -1)
            {
                SelectedGenderText = "Gender";
            }
            else
            {
                SelectedGenderText = _genders[_userProfileStore.GenderId.Value].Name;
            }

            // A missing address, an empty postcode, or the postcode "TBC" all show the instruction
            // to use the Find button.
            if (_userProfileStore.Address == null || string.IsNullOrEmpty(_userProfileStore.Address.PostCode) || _userProfileStore.Address.PostCode.CompareTo("TBC") == 0)
            {
                Address = "No address supplied. Please enter your house name/no and your postcode, and click the Find button.";
            }
            else
            {
                // Same layout as a fresh lookup result: LineNumber1, a newline, then LineNumber2,
                // LineNumber4 and the postcode separated by spaces.
                Address = _userProfileStore.Address.LineNumber1 + "\n" +
                    _userProfileStore.Address.LineNumber2 + " " + _userProfileStore.Address.LineNumber4 + " " + _userProfileStore.Address.PostCode;
            }
        }

    }

}
