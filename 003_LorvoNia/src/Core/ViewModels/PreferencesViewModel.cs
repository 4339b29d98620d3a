/*
 * Lets the user edit seven preference switches and saves them through the user management service.
 * The constructor copies each switch from the profile store and builds the instruction text,
 * adding a paragraph when local notifications are off on the phone. Running UpdateCommand sends
 * six of the switches to the service on a background task and waits for it to finish. It then
 * copies all seven back into the profile store, but only when the result reports success. The
 * result object lives in a field that the background method replaces or edits and the UI method
 * reads after the await.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.CrossCore;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.API;
using Lorvonia.Core.UiHelpers;
using Lorvonia.Core.Enums;
using Lorvonia.Core.Services;
using LorvoNia.Common.DomainEntities.UserManagement;

namespace Lorvonia.Core.ViewModels
{
    public class PreferencesViewModel : MvxViewModel
    {
        #region Constructor
        #region Private Data
        private string _instruction;
        private bool _lorvoniaDataAccess;
        private bool _lorvoniaDataShared;
        private bool _lorvoniaConfirmationSMSRequired;
        private bool _lorvoniaRemindersRequired;
        private bool _lorvoniaCharityPaymentOptedIn;
        private bool _dalroLiaNotificationsRequired;
        private bool _obdavanPassAutorenewal;
        private IMvxCommand _updateCommand;
        private readonly IUserManagementService _userManagementService;
        private readonly IUserProfileStore _userProfileStore;
        /// <summary>
        /// Created empty by Update before the first save so the catch in UpdateAsync has an object
        /// to mark as failed; replaced by the object the service returns when the call completes.
        /// </summary>
        private UserUpdatePreferencesResult _userUpdatePreferencesResult;
        #endregion
        #region Constructor
        public PreferencesViewModel(IUserManagementService userManagementService, IUserProfileStore userProfileStore)
        {
            _userManagementService = userManagementService;
            _userProfileStore = userProfileStore;

            // intialise the receive sms confirmation message control
            ConfirmationSMSRequired = _userProfileStore.Preference_ConfirmationSMSRequired;
            RemindersRequired = _userProfileStore.Preference_RemindersRequired;
            CharityPaymentOptedIn = _userProfileStore.Preference_CharityPaymentOptedIn;
            LorvoniaDataAccess = _userProfileStore.Preference_LorvoniaDataAccess;
            LorvoniaDataShared = _userProfileStore.Preference_LorvoniaDataShared;
            DalroLiaNotificationsRequired = _userProfileStore.DalroLia_Notifications_required;
            ObdavanPassAutorenewal = _userProfileStore.Preference_Pass_Autorenew;

            _instruction = "Edit your personal preferences. Note, booking confirmation messages are compulsary at some locations and the cost is specific to the car park operator, please check signage for details.";

            // Only the disabled branch changes the text: it appends a second paragraph after the
            // same base sentence the enabled branch uses.
            if (Mvx.Resolve<INotifications>().AreLocalNotificationsEnabled())
            {
                _instruction = "Edit your personal preferences. Note, booking confirmation messages are compulsary at some locations and the cost is specific to the car park operator, please check signage for details.";
            }
            else
            {
                _instruction = "Edit your personal preferences. Note, booking confirmation messages are compulsary at some locations and the cost is specific to the car park operator, please check signage for details."
                                    + "\n\nPlease note, local notifications are currently disabled in your phone settings. We advise enabling this in your phone settings to receive important app messages.";
            }
        }
        #endregion
        #endregion
        #region Data Binding Properties
        #region Instruction Message
        /// <summary>
        /// The setter raises no property-changed notice, so a value assigned after binding is not
        /// pushed to a bound view through this property.
        /// </summary>
        public string Instruction
        {
            get { return _instruction; }
            set { _instruction = value; }
        }
        #endregion
        #region Booking Confirmation
        /// <summary>
        /// These setters only store the value in memory; nothing reaches the service or the profile
        /// store until UpdateCommand runs, so leaving the screen without it keeps the stored values
        /// unchanged.
        /// </summary>
        public bool ConfirmationSMSRequired
        {
            get { return _lorvoniaConfirmationSMSRequired; }
            set { _lorvoniaConfirmationSMSRequired = value; }
        }

        public bool RemindersRequired
        {
            get { return _lorvoniaRemindersRequired; }
            set { _lorvoniaRemindersRequired = value; }
        }

        public bool DalroLiaNotificationsRequired
        {
            get { return _dalroLiaNotificationsRequired; }
            set { _dalroLiaNotificationsRequired = value; }
        }

        public bool ObdavanPassAutorenewal
        {
            get { return _obdavanPassAutorenewal; }
            set { _obdavanPassAutorenewal = value; }
        }

        public bool CharityPaymentOptedIn
        {
            get { return _lorvoniaCharityPaymentOptedIn; }
            set { _lorvoniaCharityPaymentOptedIn = value; }
        }

        public bool LorvoniaDataAccess
        {
            get { return _lorvoniaDataAccess; }
            set { _lorvoniaDataAccess = value; }
        }

        public bool LorvoniaDataShared
        {
            get { return _lorvoniaDataShared; }
            set { _lorvoniaDataShared = value; }
        }
        #endregion
        #region Update
        /// <summary>
        /// Built on first read and the same instance returned after that, so every binding shares
        /// one command.
        /// </summary>
        public IMvxCommand UpdateCommand
        {
            get
            {
                _updateCommand = _updateCommand ?? new MvxCommand(Update);
                return _updateCommand;
            }
        }

        /// <summary>
        /// async void so it can serve as the command's action; control goes back to the caller at
        /// the await and the rest runs once the background task has finished.
        /// </summary>
        private async void Update()
        {
            // Must exist before the background call, because the catch in UpdateAsync writes
            // Success and Result onto this field instead of creating a new object.
            _userUpdatePreferencesResult = _userUpdatePreferencesResult ?? new UserUpdatePreferencesResult();
            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Updating ... Please wait");
            // The lambda calls UpdateAsync synchronously inside the task, so awaiting the task
            // waits for the service call to finish before the result is read below.
            await Task.Factory.StartNew(() => { UpdateAsync(); });
            Mvx.Resolve<IBusyIndicator>().HideBusy();

            // On success the store takes all seven switches, including
            // DalroLiaNotificationsRequired which the request did not carry; on failure the store
            // keeps its old values while the screen keeps the edited ones.
            if (_userUpdatePreferencesResult.Success)
            {
                _userProfileStore.Preference_ConfirmationSMSRequired = ConfirmationSMSRequired;
                _userProfileStore.Preference_RemindersRequired = RemindersRequired;
                _userProfileStore.Preference_CharityPaymentOptedIn = CharityPaymentOptedIn;
                _userProfileStore.Preference_LorvoniaDataAccess = LorvoniaDataAccess;
                _userProfileStore.Preference_LorvoniaDataShared = LorvoniaDataShared;
                _userProfileStore.DalroLia_Notifications_required = DalroLiaNotificationsRequired;
                _userProfileStore.Preference_Pass_Autorenew = ObdavanPassAutorenewal;

                // clear local notifications if notifications are turned off
                if (!DalroLiaNotificationsRequired)
                {
                    Mvx.Resolve<INotifications>().ClearAll();
                }

                // The success popup passes AlertCallBack, so dismissing it closes this view model;
                // the error popup passes null and leaves the user on the screen to try again.
                AlertPopupBuilder builder = new AlertPopupBuilder() { Title = "Preferences", Message = _userUpdatePreferencesResult.Result, AlertType = AlertTypes.Success };
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, builder, AlertCallBack);
            }
            else
            {
                AlertPopupBuilder builder = new AlertPopupBuilder() { Title = "Preferences", Message = _userUpdatePreferencesResult.Result, AlertType = AlertTypes.Error };
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, builder, null);
            }
        }

        public void AlertCallBack(object sender, AlertPopupResult e)
        {
            Close(this);
        }

        /// <summary>
        /// Sends six settings, each as a TypeId and a "True"/"False" string.
        /// DalroLiaNotificationsRequired is not in the request, so it is only stored locally after
        /// success.
        /// </summary>
        private void UpdateAsync()
        {
            // Runs on the background task started by Update and blocks on the service call; it
            // returns nothing and reports only through _userUpdatePreferencesResult.
            try
            {
                AddUserSettingsRequest Request = new AddUserSettingsRequest();
                Request.UserSettings = new List<UserSettingDetails>();

                // The locals below share the property names and hide them, so each right-hand side
                // uses this. to read the bound switch. Example: with LorvoniaDataAccess on, the
                // first entry pairs the data-access TypeId with the string True.
                List<UserSettingDetails> UserSettings = new List<UserSettingDetails>();
                UserSettingDetails LorvoniaDataAccess = new UserSettingDetails();
                LorvoniaDataAccess.TypeId = (int)UserSettingTypes.Optin_for_Lorvonia_contact_for_Lorvonia_services;
                LorvoniaDataAccess.Value = this.LorvoniaDataAccess ? "True" : "False";

                UserSettingDetails LorvoniaDataShared = new UserSettingDetails();
                LorvoniaDataShared.TypeId = (int)UserSettingTypes.Optin_for_Lorvonia_to_share_data_with_partners;
                LorvoniaDataShared.Value = this.LorvoniaDataShared ? "True" : "False";

                UserSettingDetails RemindersRequired = new UserSettingDetails();
                RemindersRequired.TypeId = (int)UserSettingTypes.SMS_booking_timeout_required;
                RemindersRequired.Value = this.RemindersRequired ? "True" : "False";

                UserSettingDetails CharityPaymentOptedIn = new UserSettingDetails();
                CharityPaymentOptedIn.TypeId = (int)UserSettingTypes.Optin_for_charity_payment;
                CharityPaymentOptedIn.Value = this.CharityPaymentOptedIn ? "True" : "False";

                UserSettingDetails ConfirmSMSRequired = new UserSettingDetails();
                ConfirmSMSRequired.TypeId = (int)UserSettingTypes.SMS_booking_confirmation_required;
                ConfirmSMSRequired.Value = this.ConfirmationSMSRequired ? "True" : "False";

                // The five opt-in entries are added first and the pass renewal entry last, so the
                // request carries six settings in that order.
                UserSettings.Add(LorvoniaDataAccess);
                UserSettings.Add(LorvoniaDataShared);
                UserSettings.Add(RemindersRequired);
                UserSettings.Add(CharityPaymentOptedIn);
                UserSettings.Add(ConfirmSMSRequired);

                UserSettingDetails ObdavanPassAutorenewal = new UserSettingDetails();
                ObdavanPassAutorenewal.TypeId = (int)UserSettingTypes.Southend_Pass_autorenew_enabled;
                ObdavanPassAutorenewal.Value = this.ObdavanPassAutorenewal? "True" : "False";
                UserSettings.Add(ObdavanPassAutorenewal);

                Request.UserSettings = UserSettings;

                // The access token from the profile store goes with the request; the returned
                // object replaces the one Update created, so that one is only used when this line
                // throws.
                _userUpdatePreferencesResult = _userManagementService.UpdatePreferences(_userProfileStore.AccessToken, Request);
            }
            catch (Exception e)
            {
                // Any exception is recorded on the existing result, and its message becomes the
                // text of the error popup shown by Update.
                _userUpdatePreferencesResult.Success = false;
                _userUpdatePreferencesResult.Result = e.Message;
            }
        }
        #endregion
        #endregion
    }
}
