/*
 * Asks the user management service to reset the password for the entered username and reports the
 * outcome in an alert. The command handler shows a busy indicator and runs the service call on a
 * background task, which writes its result into a shared field. The handler then hides the
 * indicator and picks an alert from that result: email match, mobile match, no match or failure.
 * Only the email and mobile match alerts close the screen when dismissed, through AlertCallBack.
 */
using System;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.API;
using Cirrious.CrossCore;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Services;

namespace Lorvonia.Core.ViewModels
{
    public class ForgotLoginViewModel
        : MvxViewModel, ICacheableViewModel
    {
        #region Class Properties

        private string _username;

        private IMvxCommand _forgotPasswordCommand;

        #endregion

        #region Class Services

        private readonly IUserManagementService _userManagementService;

        /// <summary>
        /// Written by the background task and read by the handler after the await; the object is
        /// kept between presses.
        /// </summary>
        private UserForgotPasswordResult _userForgotPasswordResult;

        #endregion

        #region Constructor

        public ForgotLoginViewModel(IUserManagementService userManagementService)
        {
            _userManagementService = userManagementService;
        }
        #endregion

        #region Public Properties

        #region Login
        /// <summary>
        /// The setter raises no property-changed notification.
        /// </summary>
        public string Username
        {
            get { return _username; }
            set
            { _username = value; }
        }
        #endregion

        #region Forgot Password Button

        public IMvxCommand ForgotPasswordCommand
        {
            get
            {
                return _forgotPasswordCommand = _forgotPasswordCommand ??
                                                new MvxCommand(ForgotPassword);
            }
        }

        private async void ForgotPassword()
        {
            // A result object must exist before the background call, because the catch block
            // writes into this field when the service throws.
            _userForgotPasswordResult = _userForgotPasswordResult ?? new UserForgotPasswordResult();

            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Reset password ... Please wait");
            // The service call runs on a thread-pool task. Awaiting it keeps the UI responsive,
            // and the handler resumes here only after the field has been written.
            await System.Threading.Tasks.Task.Factory.StartNew(() => ForgotPasswordAsync());
            Mvx.Resolve<IBusyIndicator>().HideBusy();

            if (_userForgotPasswordResult.Success) // Good to go
            {
               // MatchType is an int compared with ForgotPasswordMatch values. Any other value
               // falls to the default alert, which has no callback and so leaves the screen open.
               switch (_userForgotPasswordResult.MatchType)
               {
                   case (int)ForgotPasswordMatch.Email:
                        Mvx.Resolve<IAlertPopup>()
                          .DisplayAlert(this, new UiHelpers.AlertPopupBuilder
                          {
                              Title = "Password reset",
                              Message = "A password reset link has been sent to your email account\n\n" + _userForgotPasswordResult.MatchString + "\n\n" + "Please check your email junk folder if you cannot find the email.",
                              AlertType = Enums.AlertTypes.Success
                          }, AlertCallBack);
                       break;   
                   
                   case (int)ForgotPasswordMatch.Mobile:
                        // The message shows Username as typed, not the converted form that was
                        // sent to the service.
                        Mvx.Resolve<IAlertPopup>()
                          .DisplayAlert(this, new UiHelpers.AlertPopupBuilder
                          {
                              Title = "Password reset",
                              Message = "A password reset link has been sent by text-message to your mobile " + Username,
                              AlertType = Enums.AlertTypes.Success
                          }, AlertCallBack);
                       break;

                   default:
                       Mvx.Resolve<IAlertPopup>()
                         .DisplayAlert(this, new UiHelpers.AlertPopupBuilder
                         {
                             Title = "Password reset",
                             Message = "No matching account. Please check you have correctly entered your mobile number or email address.",
                             AlertType = Enums.AlertTypes.Success
                         }, null);
                       break;
               }
            }
            else
            {
                // The Result text from the service or from a caught exception is shown as it is,
                // and the screen stays open for another attempt.
                Mvx.Resolve<IAlertPopup>()
                         .DisplayAlert(this, new UiHelpers.AlertPopupBuilder
                         {
                             Title = "Password reset",
                             Message = _userForgotPasswordResult.Result,
                             AlertType = Enums.AlertTypes.Error
                         }, null);
            }
        }

        /// <summary>
        /// Runs when an email or mobile match alert is dismissed; it ignores sender and result and
        /// closes the screen.
        /// </summary>
        public void AlertCallBack(object sender, UiHelpers.AlertPopupResult e)
        {
            // Close the screen.
            Close(this);
        }
        
        private void ForgotPasswordAsync()
        {
            try
            {
                string username = Username; // default mobile or email
                // A value starting with 07 loses its leading zero and gains a 44 prefix, so
                // 07123456789 becomes 447123456789. Null and any other input are passed to the
                // service unchanged.
                if (Username != null && Username.IndexOf("07") == 0)
                {
                    // Convert UK mobile number to international format (for matching)
                    username = string.Format("44{0}", Username.Substring(1));
                }

                _userForgotPasswordResult = _userManagementService.ForgotPasswordShowMatch(username);
            }
            catch (Exception ex)
            {
                // If the service throws, the assignment above never happens. The object that
                // existed before the task started is updated in place to carry the exception
                // message.
                _userForgotPasswordResult.Success = false;
                _userForgotPasswordResult.Result = ex.Message;
            }
        }
        #endregion
        #endregion
    }
}
