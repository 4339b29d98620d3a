/*
 * Loads the user's stored profile for editing and sends the changes back through the user
 * management service. The constructor copies values out of the profile store and picks a title.
 * The country and title commands open list popups, and their callbacks set the selection by index.
 * The update command converts the entered mobile number to international form and runs the service
 * call on a background task. Only after a successful result does it write the edited values back
 * into the store and close the view; the result object and normalised number are fields shared
 * between the UI-thread method and the background method.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.API;
using Lorvonia.Core.Enums;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Local;
using Lorvonia.Core.Services;
using Lorvonia.Core.UiHelpers;
using Lorvonia.Core.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Lorvonia.Core.ViewModels
{
    public class EditProfileViewModel : MvxViewModel
    {

        #region "Bindable Properties"

        private string _mobileNumber;
        private string _emailAddress;
        private string _firstName;
        private string _lastName;
        private string _instruction;

        private IMvxCommand _updateDetailsCommand;
        private IMvxCommand _countryListCommand;
        private IMvxCommand _titleListCommand;

        private readonly IUserManagementService _userManagementService;
        private readonly IUserProfileStore _userProfileStore;

        private Country _selectedCountry;
        private Title _selectedTitle;
        private List<Country> _countries;
        private List<Title> _titles;

        private UserUpdateProfileResult _userUpdateProfileResult;
        private string _internationalMobileNumber;

        #endregion

        /// <summary>
        /// Fails with a KeyNotFoundException if the stored title id, or id 1 when none is stored,
        /// is missing from the title list.
        /// </summary>
        public EditProfileViewModel(IUserManagementService userManagementService, IUserProfileStore userProfileStore)
        {

            _userManagementService = userManagementService;
            _userProfileStore = userProfileStore;

            // Both fields are still null here, so these always create the full country and title
            // lists.
            _countries = _countries ?? new Countries();
            _titles = _titles ?? new Local.Titles();

            var titleDictionary = new Dictionary<int, Title>();
            // Dictionary.Add throws on a duplicate TitleId, so the title list must have unique
            // ids.
            foreach (var t in _titles)
            {
                titleDictionary.Add(t.TitleId, t);
            }

            // A stored title of zero or less counts as none chosen, and the title with id 1 is
            // preselected instead.
            if ((int)_userProfileStore.Title > 0)
            {
                SelectedTitle = titleDictionary[(int)_userProfileStore.Title];
            }
            else
            {
                SelectedTitle = titleDictionary[1];
            }

            MobileNumber = _userProfileStore.MobileNumber;
            EmailAddress = _userProfileStore.EmailAddress;
            // The placeholder "TBC" is shown as an empty field so the user types a real name.
            FirstName = _userProfileStore.FirstName == "TBC" ? "" : _userProfileStore.FirstName;
            LastName = _userProfileStore.LastName == "TBC" ? "" : _userProfileStore.LastName;

            // The international-format hint is shown only when a mobile number is already stored.
            if (string.IsNullOrEmpty(_userProfileStore.MobileNumber))
            {
                Instruction = "Edit your profile below";
            }
            else
            {
                Instruction = "Edit your profile below. Please ensure your mobile number is in international format. For example 447966112233";
            }

        }

        public Country SelectedCountry
        {
            get { return this._selectedCountry; }
            set { _selectedCountry = value; RaisePropertyChanged(() => SelectedCountry); }
        }

        public List<Country> CountryList
        {
            get { return _countries; }
            set { _countries = value; RaisePropertyChanged(() => CountryList); }
        }

        public Title SelectedTitle
        {
            get { return this._selectedTitle; }
            set { _selectedTitle = value; RaisePropertyChanged(() => SelectedTitle); }
        }

        public List<Title> TitleList
        {
            get { return _titles; }
            set { _titles = value; RaisePropertyChanged(() => TitleList); }
        }

        public string Instruction
        {
            get { return this._instruction; }
            set { _instruction = value; RaisePropertyChanged(() => Instruction); }
        }

        /// <summary>
        /// Unlike the list and selection properties, these four setters raise no change
        /// notification, so values assigned in code after the view binds would not reach it; here
        /// only the constructor assigns them.
        /// </summary>
        public string MobileNumber
        {
            get { return this._mobileNumber; }
            set { _mobileNumber = value; }
        }

        public string EmailAddress
        {
            get { return this._emailAddress; }
            set { _emailAddress = value; }
        }

        public string FirstName
        {
            get { return this._firstName; }
            set { _firstName = value; }
        }

        public string LastName
        {
            get { return this._lastName; }
            set { _lastName = value; }
        }

        public IMvxCommand CountryListCommand
        {
            get
            {
                // Created once and cached, so the binding always gets the same command instance.
                _countryListCommand = _countryListCommand ?? new MvxCommand(CountryListSelect);
                return _countryListCommand;
            }
        }

        private void CountryListSelect()
        {
            ListPopupBuilder builder = new ListPopupBuilder();
            builder.Title = "Select country";
            // The popup items are built in the same order as _countries, which lets the callback
            // use the returned position directly as an index.
            builder.ListItems = _countries.Select(i => new ListItem(i.Name, i.CountryId)).ToList();
            Mvx.Resolve<IListPopup>().DisplayListPopup(this, builder, CountryListCallBack);
        }

        public void CountryListCallBack(object sender, ListPopupResult e)
        {
            // Assumes itemSelected is a position in _countries; a position outside the list
            // throws.
            SelectedCountry = _countries[e.itemSelected];
        }

        public IMvxCommand TitleListCommand
        {
            get
            {
                _titleListCommand = _titleListCommand ?? new MvxCommand(TitleListSelect);
                return _titleListCommand;
            }
        }

        private void TitleListSelect()
        {
            ListPopupBuilder builder = new ListPopupBuilder();
            builder.Title = "Select title";
            builder.ListItems = _titles.Select(i => new ListItem(i.Name, i.TitleId)).ToList();
            Mvx.Resolve<IListPopup>().DisplayListPopup(this, builder, TitleListCallBack);
        }

        public void TitleListCallBack(object sender, ListPopupResult e)
        {
            SelectedTitle = _titles[e.itemSelected];
        }

        public IMvxCommand UpdateDetailsCommand
        {
            get
            {
                _updateDetailsCommand = _updateDetailsCommand ??
                                        new MvxCommand(UpdateDetails);
                return _updateDetailsCommand;
            }
        }

        /// <summary>
        /// Declared async void, so callers cannot await it or observe when it finishes.
        /// </summary>
        private async void UpdateDetails()
        {

            // Created up front so the exception path in UpdateDetailsAsync always has an object to
            // write into.
            _userUpdateProfileResult = _userUpdateProfileResult ??
                                       new UserUpdateProfileResult();

            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Updating ... Please wait");

            // With no country picked, the number is sent exactly as typed.
            if (SelectedCountry == null)
            {
                _internationalMobileNumber = MobileNumber;
            }
            else
            {
                _internationalMobileNumber = ValidateFormData.InternationalMobileNumber(MobileNumber, SelectedCountry.DialingCode);
            }

            // A number still starting with "07" has its leading zero replaced by 44, so
            // "07966112233" becomes "447966112233"; a null number skips this step.
            if (_internationalMobileNumber != null && _internationalMobileNumber.IndexOf("07") == 0)
            {
                _internationalMobileNumber = String.Format("44{0}", _internationalMobileNumber.Substring(1));
            }

            // The blocking service call runs on a background task, keeping the UI thread free
            // while the busy indicator shows; the code after the await runs once the call has set
            // _userUpdateProfileResult.
            await Task.Factory.StartNew(() => UpdateDetailsAsync());

            Mvx.Resolve<IBusyIndicator>().HideBusy();

            // The store changes only on success, so a failed update leaves the saved profile
            // untouched; it stores the normalised number, not the raw text.
            if (_userUpdateProfileResult.Success)
            {
                _userProfileStore.MobileNumber = _internationalMobileNumber;
                _userProfileStore.EmailAddress = EmailAddress;
                _userProfileStore.FirstName = FirstName;
                _userProfileStore.LastName = LastName;
                _userProfileStore.Title = (Enums.Titles)SelectedTitle.TitleId;

                var alertPopupBuilder = new AlertPopupBuilder
                {
                    Title = "Edit profile",
                    Message = _userUpdateProfileResult.Result,
                    AlertType = AlertTypes.Success
                };

                // Passing AlertCallBack makes dismissing the success alert close the view; the
                // error alert below has no callback, so the form stays open for another try.
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, alertPopupBuilder, AlertCallBack);
            }
            else
            {
                var alertPopupBuilder = new AlertPopupBuilder
                {
                    Title = "Edit profile",
                    Message = _userUpdateProfileResult.Result,
                    AlertType = AlertTypes.Error
                };

                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, alertPopupBuilder, null);
            }

        }

        public void AlertCallBack(object sender, AlertPopupResult e)
        {

            Close(this);

        }

        /// <summary>
        /// Runs synchronously despite its name, because UpdateDetails invokes it on a background
        /// task. Any exception becomes a failed result whose message is the exception text.
        /// </summary>
        private void UpdateDetailsAsync()
        {

            try
            {

                // Reads SelectedTitle from the background thread; the last three arguments are
                // always null here.
                _userUpdateProfileResult = _userManagementService.UpdateProfile(_userProfileStore.AccessToken,
                                                                                _internationalMobileNumber,
                                                                                EmailAddress,
                                                                                (Enums.Titles)SelectedTitle.TitleId,
                                                                                FirstName,
                                                                                LastName,
                                                                                null, null, null);

            }
            catch (Exception e)
            {

                _userUpdateProfileResult.Success = false;
                _userUpdateProfileResult.Result = e.Message;

            }
        }

    }
}
