/*
 * Shows and saves the user's consent and notification choices. Six boolean flags are loaded from
 * the profile store at construction, edited through bindings and committed when DoneCommand runs.
 * For a logged-in user, Done refuses to continue until terms are accepted. Update then sends all
 * six settings to the user management service on a background task, and writes them back to the
 * store and closes only once the service reports success. For a user who is not logged in, the
 * flags go straight to the store and the view closes without any server call.
 */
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
	public class TermsConsentViewModel : MvxViewModel 
	{
		private bool _termsAccepted;
		private bool _lorvoniaDataAccess;
		private bool _lorvoniaDataShared;
		private bool _lorvoniaCharityPaymentOptedIn;
		private bool _confirmationSMSOptedIn;
        private bool _reminderSMSOptedIn;
		private IMvxCommand _doneCommand;
        private readonly IUserManagementService _userManagementService;
        private readonly IUserProfileStore _userProfileStore;
        /// <summary>
        /// UpdateAsync writes this on the worker task and Update reads it after the await. Update
        /// creates it before the first call so that the catch in UpdateAsync has an object to
        /// record failure details on.
        /// </summary>
        private UserUpdatePreferencesResult _userUpdatePreferencesResult;


        /// <summary>
        /// Seeds each flag from its stored preference so the screen opens with the current choices.
        /// The store names don't all match these property names: ReminderSMSOptedIn, for example,
        /// comes from Preference_RemindersRequired.
        /// </summary>
        public TermsConsentViewModel(IUserManagementService userManagementService, IUserProfileStore userProfileStore)
        {
            _userManagementService = userManagementService;
            _userProfileStore = userProfileStore;
            TermsAccepted = _userProfileStore.Preference_TermsAccepted;
            LorvoniaDataAccess = _userProfileStore.Preference_LorvoniaDataAccess;
            LorvoniaDataShared = _userProfileStore.Preference_LorvoniaDataShared;
            CharityPaymentOptedIn = _userProfileStore.Preference_CharityPaymentOptedIn;
            ConfirmationSMSOptedIn = _userProfileStore.Preference_ConfirmationSMSRequired;
            ReminderSMSOptedIn = _userProfileStore.Preference_RemindersRequired;
        }

		public bool TermsAccepted
		{
			get { return _termsAccepted; }
			set { _termsAccepted = value; }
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

        public bool CharityPaymentOptedIn
        {
            get { return _lorvoniaCharityPaymentOptedIn; }
            set { _lorvoniaCharityPaymentOptedIn = value; }
        }

        public bool ConfirmationSMSOptedIn
        {
            get { return _confirmationSMSOptedIn; }
            set { _confirmationSMSOptedIn = value; }
        }

        public bool ReminderSMSOptedIn
        {
            get { return _reminderSMSOptedIn; }
            set { _reminderSMSOptedIn = value; }
        }

		/// <summary>
		/// Entry point for DoneCommand, and it branches on login state. A logged-in user must
		/// accept terms before anything is saved or sent. A user who isn't logged in has every flag
		/// saved locally, including a terms flag that is still false.
		/// </summary>
		private void Done()
        {
		    if (_userProfileStore.LoggedIn())
		    {
		        if (!TermsAccepted)
		        {
		            Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder
		            {
		                Title = "Riverton Car Stay terms",
		                Message = "You must accept the terms and conditions to use this application.",
		                AlertType = AlertTypes.Error
		            }, null);
		            // Returning here leaves both the store and the server unchanged, and the view
		            // stays open.
		            return;
		        }
               // Update is async void, so Done returns before the server call finishes; closing
               // the view happens later, inside Update.
               Update();
		    }
		    else
		    {
		        _userProfileStore.Preference_TermsAccepted = TermsAccepted;
		        _userProfileStore.Preference_LorvoniaDataAccess = LorvoniaDataAccess;
		        _userProfileStore.Preference_LorvoniaDataShared = LorvoniaDataShared;
		        _userProfileStore.Preference_CharityPaymentOptedIn = CharityPaymentOptedIn;
		        _userProfileStore.Preference_ConfirmationSMSRequired = ConfirmationSMSOptedIn;
		        _userProfileStore.Preference_RemindersRequired = ReminderSMSOptedIn;
		        // This path makes no server call, so nothing can fail and the view closes at once.
		        Close(this);
		    }
		}
        
        /// <summary>
        /// Shows a busy indicator, then runs UpdateAsync on a thread-pool task so the blocking
        /// service call stays off the calling thread, and afterwards checks the shared result. On
        /// success the view closes and the start page is launched. On failure the service or
        /// exception message is shown and the view stays open for another try.
        /// </summary>
        private async void Update()
        {
            // Created only on the first call; later calls reuse the earlier object, which
            // UpdateAsync replaces whenever the service call returns without throwing.
            _userUpdatePreferencesResult = _userUpdatePreferencesResult ?? new UserUpdatePreferencesResult();
            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Updating ... Please wait");
            await Task.Factory.StartNew(() =>
            {
                UpdateAsync();
            });
            // Reached whether the service call succeeded or threw, since UpdateAsync catches its
            // own exceptions, so the indicator is always hidden here.
            Mvx.Resolve<IBusyIndicator>().HideBusy();
            if (_userUpdatePreferencesResult.Success)
            {
                // The store is written only after Success, so a failed update keeps the previously
                // stored choices.
                _userProfileStore.Preference_TermsAccepted = TermsAccepted;
                _userProfileStore.Preference_LorvoniaDataAccess = LorvoniaDataAccess;
                _userProfileStore.Preference_LorvoniaDataShared = LorvoniaDataShared;
                _userProfileStore.Preference_CharityPaymentOptedIn = CharityPaymentOptedIn;
                _userProfileStore.Preference_ConfirmationSMSRequired = ConfirmationSMSOptedIn;
                _userProfileStore.Preference_RemindersRequired = ReminderSMSOptedIn;
                Close(this);
                _userProfileStore.LaunchStartPage();
            }
            else
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder
                {
                    Title = "Riverton Car Stay terms",
                    Message = _userUpdatePreferencesResult.Result,
                    AlertType = AlertTypes.Error
                }, null);
            }

        }

        /// <summary>
        /// Runs synchronously on the worker task despite its name. Builds one UserSettingDetails
        /// per flag, each pairing a fixed TypeId with the string "True" or "False". All six go in a
        /// single AddUserSettingsRequest sent with the stored access token.
        /// </summary>
        private void UpdateAsync()
        {
            try
            {
                var goo = new System.Collections.Generic.List<LorvoNia.Common.DomainEntities.UserManagement.UserSettingDetails>();
                // Always sent as "True", because Done reaches this path only once TermsAccepted is
                // set.
                var termsAccepted = new LorvoNia.Common.DomainEntities.UserManagement.UserSettingDetails
                {
                    TypeId = 1000,
                    Value = "True"
                };
                var dataCanAccess = new LorvoNia.Common.DomainEntities.UserManagement.UserSettingDetails
                {
                    TypeId = 2001,
                    Value = LorvoniaDataAccess ? "True" : "False"
                };
                var dataCanShare = new LorvoNia.Common.DomainEntities.UserManagement.UserSettingDetails
                {
                    TypeId = 2002,
                    Value = LorvoniaDataShared ? "True" : "False"
                };
                var charityPay = new LorvoNia.Common.DomainEntities.UserManagement.UserSettingDetails
                {
                    TypeId = 1008,
                    Value = CharityPaymentOptedIn ? "True" : "False"
                };
                var confirmationSms = new LorvoNia.Common.DomainEntities.UserManagement.UserSettingDetails
                {
                    TypeId = 1005,
                    Value = ConfirmationSMSOptedIn ? "True" : "False"
                };
                var reminderSms = new LorvoNia.Common.DomainEntities.UserManagement.UserSettingDetails
                {
                    TypeId = 1001,
                    Value = ReminderSMSOptedIn ? "True" : "False"
                };
                // The empty list set here is replaced by the filled list just before the request
                // is sent.
                var param = new LorvoNia.Common.DomainEntities.UserManagement.AddUserSettingsRequest
                {
                    UserSettings = new System.Collections.Generic.List<LorvoNia.Common.DomainEntities.UserManagement.UserSettingDetails>()
                };

                goo.Add(termsAccepted);
                goo.Add(dataCanAccess);
                goo.Add(dataCanShare);
                goo.Add(charityPay);
                goo.Add(confirmationSms);
                goo.Add(reminderSms);
                param.UserSettings = goo;
                _userUpdatePreferencesResult = _userManagementService.UpdatePreferences(_userProfileStore.AccessToken, param);
            }
            catch(System.Exception ex)
            {
                // Any exception, including one raised while building the request, becomes a failed
                // result carrying its message, which Update then shows in the alert.
                _userUpdatePreferencesResult.Success = false;
                _userUpdatePreferencesResult.Result = ex.Message;
            }
        }

	    public IMvxCommand DoneCommand
		{
			// Created on first access and then cached, so bindings always get the same command
			// instance.
			get { return _doneCommand = _doneCommand ?? new MvxCommand(Done); }
		}
	}
}
