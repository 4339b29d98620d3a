/*
 * Lets a signed-in user change their password by sending the three bound password strings and the
 * stored access token to the user management service. Running the command shows a busy indicator,
 * runs the service call on a background task that writes into a shared result field, then hides
 * the indicator. It then reads that field and shows a success alert, whose callback closes the
 * view, or an error alert that leaves the view open.
 */
using System;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.API;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Services;
using Lorvonia.Core.UiHelpers;
using Task = System.Threading.Tasks.Task;

namespace Lorvonia.Core.ViewModels
{
    public class ChangePasswordViewModel : MvxViewModel
    {
        private string _oldPassword;
        private string _password;
        private string _passwordRepeat;
        private IMvxCommand _changePasswordCommand;
        private readonly IUserManagementService _userManagementService;
        private readonly IUserProfileStore _userProfileStore;
        private UserChangePasswordResult _userChangePasswordResult;

        public ChangePasswordViewModel(IUserManagementService userManagementService, IUserProfileStore userProfileStore)
        {
            _userManagementService = userManagementService;
            _userProfileStore = userProfileStore;

        }

        public string OldPassword
        {
            get { return _oldPassword; }
            set { _oldPassword = value; }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        public string PasswordRepeat
        {
            get { return _passwordRepeat; }
            set { _passwordRepeat = value; }
        }

        public IMvxCommand ChangePasswordCommand
        {
            get
            {
                // Built on first access and reused on every later get, so bindings always see the
                // same command instance.
                _changePasswordCommand = _changePasswordCommand ?? new MvxCommand(ChangePassword);
                return _changePasswordCommand;
            }
        }



        private async void ChangePassword()
        {
            // Makes sure a result object exists before the background call, so the catch block in
            // ChangePasswordAsync has an object to write the failure into.
            _userChangePasswordResult = _userChangePasswordResult ?? new UserChangePasswordResult();

            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Changing password ... Please wait");
            // The service call runs on a thread-pool task to keep the UI responsive; awaiting it
            // guarantees the result field has been set before it is read below.
            await Task.Factory.StartNew(() => { ChangePasswordAsync(); });

            Mvx.Resolve<IBusyIndicator>().HideBusy();


            if (_userChangePasswordResult.Success)
            {
                // Only the success alert is given AlertCallBack, so the view closes after a
                // success message is dismissed; after an error it stays open for another attempt.
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder() { Title = "Change password", Message = _userChangePasswordResult.Result, AlertType = Enums.AlertTypes.Success }, AlertCallBack);
            }
            else
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder() { Title = "Change password", Message = _userChangePasswordResult.Result, AlertType = Enums.AlertTypes.Error }, null);

            }

        }

        public void AlertCallBack(object sender, AlertPopupResult e)
        {
            Close(this);
        }

        private void ChangePasswordAsync()
        {
            try
            {
                // On success the field is replaced by the service's own result object; if the call
                // throws, the existing object is marked failed and the exception message becomes
                // the alert text.
                _userChangePasswordResult = _userManagementService.ChangePassword(_userProfileStore.AccessToken, OldPassword, Password, PasswordRepeat);
            }
            catch (Exception ex)
            {
                _userChangePasswordResult.Success = false;
                _userChangePasswordResult.Result = ex.Message;
            }

        }



    }
}
