/*
 * Runs the login on a worker task between showing and hiding the busy indicator. On failure it
 * alerts the error; on success it closes itself and opens the start page, or the terms screen when
 * terms are not yet accepted. The worker reports through the shared _error field, which Login
 * reads only after the task has finished.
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
    /// <summary>
    /// Signs the user in with a mobile number or email address and a password, then loads the
    /// user's data and opens the start page the way start-up does after an automatic login.
    /// </summary>
    public class LoginViewModel : MvxViewModel
    {
        private readonly IUserAuthenticationService _userAuthenticationService;
        private readonly IUserManagementService _userManagementService;
        private readonly IUserProfileStore _userProfileStore;

        private IMvxCommand _loginCommand;
        private IMvxCommand _forgotPasswordCommand;
        private IMvxCommand _signUpCommand;
        private string _error;

        public LoginViewModel(IUserAuthenticationService userAuthenticationService, IUserManagementService userManagementService, IUserProfileStore userProfileStore)
        {
            _userAuthenticationService = userAuthenticationService;
            _userManagementService = userManagementService;
            _userProfileStore = userProfileStore;
        }

        public string Username { get; set; }

        public string Password { get; set; }

        public IMvxCommand LoginCommand
        {
            // Each command is created on first read and the same instance is returned afterwards,
            // so bindings keep one object.
            get { return _loginCommand = _loginCommand ?? new MvxCommand(Login); }
        }

        public IMvxCommand ForgotPasswordCommand
        {
            get { return _forgotPasswordCommand = _forgotPasswordCommand ?? new MvxCommand(() => Mvx.Resolve<IPresenter>().LaunchView(MainViews.ForgotPassword)); }
        }

        public IMvxCommand SignUpCommand
        {
            get { return _signUpCommand = _signUpCommand ?? new MvxCommand(() => Mvx.Resolve<IPresenter>().LaunchView(MainViews.SignUp)); }
        }

        /// <summary>
        /// Being async void, the command does not wait for this; failures inside the worker step
        /// are caught there and become _error.
        /// </summary>
        private async void Login()
        {
            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Logging in ... Please wait");
            // The error stays empty only when every step succeeds.
            await Task.Factory.StartNew(LoginAndLoadUserData);
            Mvx.Resolve<IBusyIndicator>().HideBusy();

            if (!string.IsNullOrEmpty(_error))
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder
                {
                    Title = "Login",
                    Message = _error,
                    AlertType = AlertTypes.Error
                });
                return;
            }

            // The login screen is closed before the next screen opens, so going back does not
            // return to it.
            Close(this);
            if (_userProfileStore.Preference_TermsAccepted)
            {
                _userProfileStore.LaunchStartPage();
            }
            else
            {
                ShowViewModel<TermsConsentViewModel>();
            }
        }

        private void LoginAndLoadUserData()
        {
            try
            {
                var authenticationResult = _userAuthenticationService.Authenticate(Username, Password);
                // Authenticate yields either an AuthenticationFailure or an
                // AuthenticationSuccessful; any other type makes the cast below throw, which the
                // catch turns into the fixed error.
                var failure = authenticationResult as AuthenticationFailure;
                if (failure != null)
                {
                    _error = failure.Reason;
                    return;
                }

                var successful = (AuthenticationSuccessful)authenticationResult;
                _userProfileStore.AccessToken = successful.Token;
                _userProfileStore.RefreshToken = successful.RefreshToken;

                var loadDetails = _userManagementService.LoadUserDetails(successful.Token, successful.RefreshToken);
                // LoadUserData runs only after the details load succeeds; its returned text is the
                // error, and empty means success. When the details load fails, its Result text is
                // shown instead.
                _error = loadDetails.Success ? _userProfileStore.LoadUserData() : loadDetails.Result;
                if (!string.IsNullOrEmpty(_error))
                {
                    // A half-loaded session does not count as logged in.
                    _userProfileStore.AccessToken = string.Empty;
                }
            }
            catch (System.Exception)
            {
                // Any exception, such as a failed cast or service call, clears the access token
                // and shows a fixed message rather than the exception text.
                _userProfileStore.AccessToken = string.Empty;
                _error = "Login error. Please contact us if this problem persists.";
            }
        }
    }
}
