/*
 * Lists the vaccination sessions kept in the user profile store and opens a chosen one as a web
 * page. Selecting a session fetches its vaccination note by transaction id and reads the JSON long
 * note written by DalroLiaNewVaccinationViewModel. The note's fields are then passed as
 * URL-encoded query values to a generic web view. The record command opens the new vaccination
 * view with this view as the one to return to.
 */
using System;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.Interfaces;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Lorvonia.Core.API;
using Lorvonia.Core.UiHelpers;
using Cirrious.CrossCore;
using Lorvonia.Core.Services;
using Lorvonia.Core.Enums;
using Lorvonia.Core.Local;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.Net;
using System.Globalization;

namespace Lorvonia.Core.ViewModels
{
    public class DalroLiaVaccinationsViewModel : MvxViewModel, ICacheableViewModel, IRemove
    {
        private IMvxCommand _dalroLiaRecordVaccinationCommand;
        private IMvxCommand _dalroliaVaccinationsCommand;
        private readonly IUserProfileStore _userProfileStore;
        private readonly IParkingService _parkingService;

        public DalroLiaVaccinationsViewModel(IParkingService parkingService, IUserProfileStore userProfileStore)
        {
            _userProfileStore = userProfileStore;
            _parkingService = parkingService;
        }

        /// <summary>
        /// Each read builds a new collection from the store, so the view sees later changes to the
        /// store only after a change notification for this property.
        /// </summary>
        public ObservableCollection<ParkingSessionBasic> DalroliaSessions //To setup collection Binding
        {
            get
            {
                // Only health sessions with Quantity 11 to 15 are shown. Quantity holds the vaccine id
                // on vaccination records, so vaccine ids outside this range are never listed.
                var dalroLiaSessions = _userProfileStore.ParkingSessions.Where(p => p.ProductTypeId == (int)ProductTypes.Medisynq && p.Quantity >= 11 && p.Quantity <= 15); //Select the vaccination sessions
                return new ObservableCollection<ParkingSessionBasic>(dalroLiaSessions);
            }

            set
            {
                // The setter replaces the store's whole session list with the given collection,
                // not only the vaccination entries.
                _userProfileStore.ParkingSessions = value;
                RaisePropertyChanged(() => DalroliaSessions);
            }
        }

        public IMvxCommand DalroliaVaccinationsCommand
        {
            get
            {
                // The view passes the tapped session as the command parameter.
                _dalroliaVaccinationsCommand = _dalroliaVaccinationsCommand ?? new MvxCommand<ParkingSessionBasic>((selectedParkingSessionBasic) => DalroliaVaccinationsClick(selectedParkingSessionBasic));
                return _dalroliaVaccinationsCommand;
            }
        }

        /// <summary>
        /// Sends the notes request synchronously on the calling thread. The singleton is cast to
        /// the concrete UserManagementService, so a registration of any other type would throw
        /// InvalidCastException.
        /// </summary>
        public void DalroliaVaccinationsClick(ParkingSessionBasic selectedParkingSessionBasic)
        {
            UserGetNotesResult  _userGetNotesResult = new UserGetNotesResult();
            UserManagementService _userManagementService = (UserManagementService)Mvx.GetSingleton<IUserManagementService>();

            // Asks for notes on the selected transaction under the vaccination note type, which
            // is the same type the vaccine note was saved with.
            _userGetNotesResult = _userManagementService.GetNotes(_userProfileStore.AccessToken, (int)NoteTypes.Vaccination, selectedParkingSessionBasic.TransactionId, 0, 1);

            // A failed request ends here with nothing shown.
            if (_userGetNotesResult.Success)
            {
                DalroLiaRates _dalroLiaRates = new DalroLiaRates();
                DalroLiaVaccineLongNote _dalroLiaVaccineLongNote = null;
                XmlSerializer ser = new XmlSerializer(typeof(DalroLiaVaccineLongNote));

                // Only a result of exactly one row opens a page; zero rows or several rows do
                // nothing.
                if (_userGetNotesResult.Notes.TotalRowCount == 1) //If only one result came back
                {
                    // Coordinates are formatted with the invariant culture, so a latitude of 51.5
                    // is sent as 51.5 and not 51,5 under a comma-decimal locale. The date uses the
                    // current culture's format before it is encoded.
                    if (!String.IsNullOrEmpty(_userGetNotesResult.Notes.NoteDetails.First().LongNote)) //If it is not an empty string
                    {
                        // The long note holds the JSON of DalroLiaVaccineLongNote written when the
                        // record was saved.
                        _dalroLiaVaccineLongNote = JsonConvert.DeserializeObject<DalroLiaVaccineLongNote>(_userGetNotesResult.Notes.NoteDetails.First().LongNote);

                        // Load DalroLia Vaccination WebView
                        _userProfileStore.SetGenericWebView(
                            "Vaccination",
                            true,
                            String.Format("https://mobile.healthapp.example/QuickTestVaccination?vacc={0}&datetime={1}&lat={2}&lng={3}&clinic={4}&clinician={5}&location={6}",
                                WebUtility.UrlEncode(_userGetNotesResult.Notes.NoteDetails.First().ShortNote),
                                WebUtility.UrlEncode(_dalroLiaVaccineLongNote.VaccinationDateTime.ToString()),
                                Convert.ToString(_dalroLiaVaccineLongNote.Latitude, CultureInfo.InvariantCulture),
                                Convert.ToString(_dalroLiaVaccineLongNote.Longitude, CultureInfo.InvariantCulture),
                                WebUtility.UrlEncode(_dalroLiaVaccineLongNote.DoctorHospital),
                                WebUtility.UrlEncode(_dalroLiaVaccineLongNote.ClinicianName),
                                WebUtility.UrlEncode(_dalroLiaVaccineLongNote.LocaitonName)
                            ),
                            "", "", 0, "", MainViews.Undefined);
                        Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromLeft, MainViews.Undefined, -1);
                    }
                    else
                    {
                        // An empty long note opens nothing.
                        _dalroLiaVaccineLongNote = null;
                    }
                }
                     
            }

        }

        public IMvxCommand DalroLiaRecordVaccinationCommand
        {
            get
            {
                _dalroLiaRecordVaccinationCommand = _dalroLiaRecordVaccinationCommand ?? new MvxCommand(() => DalroLiaRecordVaccination());
                return _dalroLiaRecordVaccinationCommand;
            }
        }

        /// <summary>
        /// Opens the new vaccination view from the right and names this view as the one it returns
        /// to.
        /// </summary>
        private void DalroLiaRecordVaccination()
        {
            Mvx.Resolve<IPresenter>().LaunchView(MainViews.DalroLiaNewVaccination, SlideMode.FromRight, MainViews.DalroLiaVaccinations, -1);
        }

        /// <summary>
        /// Both commands return null, so nothing here handles remove or select.
        /// </summary>
        public ICommand RemoveCommand
        {
            get { return null; }
        }

        public ICommand SelectedCommand
        {
            get { return null; }
        }
    }
}
