/*
 * Signs a new user up from the bound form fields. The command shows a busy indicator and runs the
 * blocking registration and profile load on a background task. It then either shows the error in
 * an alert or closes this view model and opens the start page. The background method reports its
 * outcome only through _error, which the command reads after the await; a null or empty value
 * means success.
 */
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.API;
using Lorvonia.Core.Data;
using Lorvonia.Core.Enums;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Services;
using Lorvonia.Core.UiHelpers;

namespace Lorvonia.Core.ViewModels
{
    /// <summary>
    /// Registers a new account with its consents and signs the new user straight in.
    /// </summary>
    public class SignUpViewModel : MvxViewModel
    {
        private readonly IUserManagementService _userManagementService;
        private readonly IUserProfileStore _userProfileStore;

        private IMvxCommand _signUpCommand;
        private string _error;

        public SignUpViewModel(IUserManagementService userManagementService, IUserProfileStore userProfileStore)
        {
            _userManagementService = userManagementService;
            _userProfileStore = userProfileStore;
        }

        public string MobileNumber { get; set; }
        public string EmailAddress { get; set; }
        public string Password { get; set; }
        public string PasswordRepeat { get; set; }
        public bool TermsAccepted { get; set; }
        public bool LorvoniaDataAccess { get; set; }
        public bool LorvoniaDataShared { get; set; }
        public bool CharityPaymentOptedIn { get; set; }
        public bool ConfirmationSMSOptedIn { get; set; }
        public bool ReminderSMSOptedIn { get; set; }

        public IMvxCommand SignUpCommand
        {
            // Created on first read and reused, so every binding gets the same command.
            get { return _signUpCommand = _signUpCommand ?? new MvxCommand(SignUp); }
        }

        private async void SignUp()
        {
            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Signing up ... Please wait");
            // The service calls block, so they run off the UI thread; hiding the indicator and
            // showing any alert wait until they finish.
            await Task.Factory.StartNew(SignUpAndLoadUserData);
            Mvx.Resolve<IBusyIndicator>().HideBusy();

            if (!string.IsNullOrEmpty(_error))
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder
                {
                    Title = "Sign up",
                    Message = _error,
                    AlertType = AlertTypes.Error
                });
                return;
            }

            Close(this);
            _userProfileStore.LaunchStartPage();
        }

        private void SignUpAndLoadUserData()
        {
            try
            {
                var result = _userManagementService.SignUp(MobileNumber, EmailAddress, Password, PasswordRepeat, TermsAccepted,
                    LorvoniaDataAccess, LorvoniaDataShared, CharityPaymentOptedIn, ConfirmationSMSOptedIn, ReminderSMSOptedIn, Constants.ClientId);
                if (!result.Success)
                {
                    // When the service refuses the sign-up, its Result text becomes the message
                    // the user sees.
                    _error = result.Result;
                    return;
                }

                // The tokens are stored before the details load, so the profile store keeps them
                // even if that load fails.
                _userProfileStore.AccessToken = result.AccessToken;
                _userProfileStore.RefreshToken = result.RefreshToken;
                var loadDetails = _userManagementService.LoadUserDetails(result.AccessToken, result.RefreshToken);
                // Every path through this method assigns _error, so text from an earlier failed
                // attempt never carries over to the next one.
                _error = loadDetails.Success ? _userProfileStore.LoadUserData() : loadDetails.Result;
            }
            catch (System.Exception)
            {
                // Any exception from the services or the store becomes this fixed message, and the
                // exception itself is dropped.
                _error = "Sign up error. Please contact us if this problem persists.";
            }
        }
    }
}
