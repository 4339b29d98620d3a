using System;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.Enums;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Services;
using Lorvonia.Core.UiHelpers;

using System.Collections.ObjectModel;

namespace Lorvonia.Core.ViewModels
{
    /// <summary>
    /// Shows the stored test-tracking notes. Loading starts in the constructor and runs in the
    /// background; the list is filled once it completes.
    /// </summary>
    public class DalroLiaTrackingDetailsViewModel : MvxViewModel, ICacheableViewModel
    {
        private readonly IUserProfileStore _userProfileStore;

        public DalroLiaTrackingDetailsViewModel(IUserProfileStore userProfileStore)
        {
            _userProfileStore = userProfileStore;
            LoadTrackingSessions();
        }

        private void LoadTrackingSessions()
        {
            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Loading tracking ... Please wait");
            // The load runs on a background thread and the busy indicator stays up until it
            // finishes, then is hidden on the main thread. An empty or null string means success.
            Task.Factory.StartNew(LoadTrackingSessionsAsync).ContinueWith(t => InvokeOnMainThread(() =>
            {
                var checkResult = t.Result;
                Mvx.Resolve<IBusyIndicator>().HideBusy();

                if (!string.IsNullOrEmpty(checkResult))
                {
                    Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder
                    {
                        Title = string.Format("{0} Tracking", "Northgate Kerbside"),
                        Message = checkResult,
                        AlertType = AlertTypes.Error
                    });
                }
            }));
        }

        /// <summary>
        /// Despite the name this runs synchronously. It turns any exception into a message string,
        /// so the caller always gets a string and never an exception.
        /// </summary>
        private string LoadTrackingSessionsAsync()
        {
            try
            {
                return this._userProfileStore.LoadDalroLiaTrackingSessions();
            }
            catch (Exception)
            {
                return "There was a problem loading your tracking.";
            }
        }

        public ObservableCollection<DalroLiaTrackNote> GetData()
        {
            return _userProfileStore.DalroLiaTrackingSessions;
        }

        public int GetDalroLiaTrackingDetailsIndex()
        {
            return _userProfileStore.DalroLiaTrackingDetailsIndex;
        }
    }
}
