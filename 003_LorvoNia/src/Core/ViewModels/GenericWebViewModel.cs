/*
 * Provides the action button for a generic web screen, which navigates to whatever view the user
 * profile store names as the button's target.
 */
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.API;
using Cirrious.CrossCore;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Services;

namespace Lorvonia.Core.ViewModels
{
    public class GenericWebViewModel
        : MvxViewModel, ICacheableViewModel
    {
        #region Class Properties

        private IMvxCommand _btnActionCommand;

        #endregion

        #region Class Services

        private readonly IUserProfileStore _userProfileStore;

        #endregion

        #region Constructor

        public GenericWebViewModel(IUserProfileStore userProfileStore)
        {
            _userProfileStore = userProfileStore;
        }

        #endregion

        #region Public Properties

        #region Buttons

        public IMvxCommand BtnActionCommand
        {
            get { return _btnActionCommand = _btnActionCommand ?? new MvxCommand(BtnAction); }
        }

        private void BtnAction()
        { 
            // When the target is Undefined the button does nothing. Otherwise the target view
            // slides in from the left with no back target, and this view model is not closed.
            if (_userProfileStore.GenericWebViewButtonTargetView != Enums.MainViews.Undefined)
            {
                Mvx.Resolve<IPresenter>().LaunchView(_userProfileStore.GenericWebViewButtonTargetView, Enums.SlideMode.FromLeft, Enums.MainViews.Undefined);
            }
        }
        #endregion

        #endregion
    }
}
