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
    /// Shows the stored test-tracking notes. Loading happens in the constructor, so the list is
    /// filled before any view reads it.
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
            // Reading .Result blocks the calling thread until the load finishes, so the busy
            // indicator stays up for the whole load. An empty or null string means success.
            var checkResult = Task.Factory.StartNew(LoadTrackingSessionsAsync).Result;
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
