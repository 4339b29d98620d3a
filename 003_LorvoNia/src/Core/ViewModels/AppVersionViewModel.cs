/*
 * Shows an app-upgrade prompt whose instruction text depends on whether the user profile store
 * requires a forced upgrade. The constructor chooses that text once. The download command closes
 * the screen and opens the platform download link. The skip command closes the screen and sends
 * the user to the main parking view or to login, depending on whether the profile store reports a
 * logged-in user.
 */
using System;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.CrossCore;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Services;
using Lorvonia.Core.Enums;

namespace Lorvonia.Core.ViewModels
{
    public class AppVersionViewModel
        : MvxViewModel, ICacheableViewModel
    {
        #region Class Properties

        private IMvxCommand _downloadCommand;
        private IMvxCommand _skipCommand;
        private string _instruction;

        #endregion

        #region Class Services

        private readonly IUserProfileStore _userProfileStore;

        #endregion

        #region Constructor

        public AppVersionViewModel(IUserProfileStore userProfileStore)
        {
            _userProfileStore = userProfileStore;

            // ForceAppUpgrade is read only here, at construction, so a later change in the store
            // does not update Instruction; the forced wording leaves out the option to skip.
            if (userProfileStore.ForceAppUpgrade)
                Instruction = "There is a new version of the Obdavan Parking application available with feature updates and enhancements. To proceed you must upgrade your application. Click below to download now.";
            else
                Instruction = "There is a new version of the Obdavan Parking application available with feature updates and enhancements. Click below to download now, or skip for now.";
        }

        #endregion

        #region Public Properties

        public string Instruction
        {
            get { return _instruction; }
            set
            {
                _instruction = value;
                // The change notification lets bound views pick up the text that the constructor
                // sets.
                RaisePropertyChanged(() => Instruction);
            }
        }

        #region Action Buttons

        public IMvxCommand DownloadCommand
        {
            // The command is created on first access, then the same instance is returned to every
            // later binding.
            get { return _downloadCommand = _downloadCommand ?? new MvxCommand(DownloadClick); }
        }

        private void DownloadClick()
        {
            // Close the screen.
            Close(this);

            Mvx.Resolve<INativeSettings>().LaunchDownloadLink();
        }

        public IMvxCommand SkipCommand
        {
            get { return _skipCommand = _skipCommand ?? new MvxCommand(SkipClick); }
        }

        private void SkipClick()
        {
            // Close the screen.
            Close(this);

            // Next screen.
            if (_userProfileStore.LoggedIn())
                Mvx.Resolve<IPresenter>().LaunchView(MainViews.LorvoniaParking, SlideMode.Normal, MainViews.Undefined);
            else
                Mvx.Resolve<IPresenter>().LaunchView(MainViews.Login, SlideMode.Normal, MainViews.Undefined);
        }

        #endregion

        #endregion
    }
}
