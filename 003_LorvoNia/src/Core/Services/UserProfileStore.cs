/*
 * Keeps the signed-in user's session in memory: tokens, profile and preference values, cached
 * lists of vehicles, payment cards, permits and parking sessions, and values one view sets for the
 * next view to read, such as web-view, map-search and return-view settings. The Load methods
 * resolve service singletons through Mvx, call them with AccessToken and copy the results into
 * these properties. Most of them return at once when their Loaded flag is set, and Clear resets
 * those flags along with the data. LoadUserData is the sign-in sequence: local data, then parking
 * sessions, then settings, then PostLoginTasks. Load methods report problems as a message string
 * instead of throwing, and an empty string means success.
 */
using Cirrious.CrossCore;
using Lorvonia.Core.API;
using Lorvonia.Core.Enums;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Local;
using Lorvonia.Core.UiHelpers;
using Lorvonia.Core.Utilities;
using LorvoNia.Common.DomainEntities.Parking;
using LorvoNia.Common.DomainEntities.Permit;
using LorvoNia.Common.DomainEntities.UserManagement;
using LorvoNia.Common.Dto.UserManagement;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Lorvonia.Core.Services
{
    /// <summary>
    /// All session state lives on one instance. The constructor calls Clear, so the collections
    /// exist from the start and a new instance looks the same as one that has just signed out.
    /// </summary>
    public class UserProfileStore : IUserProfileStore
    {

        public int AdvertisingLevel { get; set; }
        public string AuthUrl { get; set; }
        public string AuthTerminalId { get; set; }
        public string AuthTerminalKey { get; set; }
        public string AuthHashKey { get; set; }

        public bool NewAppVersionAvailable { get; set; }
        public bool ForceAppUpgrade { get; set; }

        /// <summary>
        /// LoggedIn treats any non-empty AccessToken as signed in, and every service call below
        /// passes it. Clear sets it to an empty string.
        /// </summary>
        public string AccessToken { get; set; }
        /// <summary>
        /// Clear leaves RefreshToken, UserId and the Auth values untouched, so they keep their
        /// values after SignOut. SignOut deletes the stored token files but does not reset these
        /// properties.
        /// </summary>
        public string RefreshToken { get; set; }
        public string Username { get; set; }
        public long UserId { get; set; }
        public Enums.Titles Title { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MobileNumber { get; set; }
        public string EmailAddress { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public int? GenderId { get; set; }
        public int Height { get; set; }
        public int Weight { get; set; }
        public int EthnicityId { get; set; }

        public bool Preference_TermsAccepted { get; set; }
        public bool Preference_LorvoniaDataAccess { get; set; }
        public bool Preference_LorvoniaDataShared { get; set; }
        public bool Preference_Pass_Autorenew { get; set; }
        public bool Preference_ConfirmationSMSRequired { get; set; }
        public bool Preference_RemindersRequired { get; set; }
        public bool Preference_CharityPaymentOptedIn { get; set; }

        /// <summary>
        /// Flags such as VehiclesLoaded make the matching Load method return "" without calling the
        /// service. Each is set once a service call returns, whether or not that call reported
        /// success, and Clear resets them.
        /// </summary>
        public bool VehiclesLoaded { get; set; }
        public bool PaymentCardsLoaded { get; set; }
        /// <summary>
        /// AddNewPaymentCard sets this to true after a successful add. Clear sets it back to false.
        /// </summary>
        public bool NewPaymentCardAdded { get; set; }
        public bool DalroLiaTrackingLoaded { get; set; }
        public bool DalroLiaResultsLoaded { get; set; }
        public bool UnusedVisitorPermitsLoaded { get; set; }
        public bool PermitsLoaded { get; set; }
        /// <summary>
        /// Holds the permit id whose types are now in PermitTypes. LoadPermitTypes compares the
        /// requested permit id with it to decide whether to reload. Clear sets it to -1.
        /// </summary>
        int CurrentPermitId { get; set; }

        /// <summary>
        /// PostLoginTasks sets this to the current time. Clear sets it to 1 January 1900, which
        /// stands for "not signed in".
        /// </summary>
        public DateTime LoggedInDateTime { get; set; }

        public ParkingLocationBasic RequestedParkingLocationBasicDetails { get; set; }
        public ParkingSessionBasic RequestedParkingSesssionDetails { get; set; }
        /// <summary>
        /// Clear and the Load methods empty these collections in place, so the same instance stays
        /// in use. AddNewPaymentCard is the exception: it assigns a new PaymentCards collection.
        /// </summary>
        public ObservableCollection<Vehicle> Vehicles { get; set; }
        public ObservableCollection<PaymentCard> PaymentCards { get; set; }
        public ObservableCollection<ParkingSessionBasic> ParkingSessions { get; set; }
        public ObservableCollection<DalroLiaTrackNote> DalroLiaTrackingSessions { get; set; }
        /// <summary>
        /// Clear creates this object only when it is null and does not reset it otherwise.
        /// AddNewPaymentCard writes a card id into it, and LoadPermitTypes reads its PermitId.
        /// </summary>
        public RequestedParkingSession RequestedParkingSessionDetails { get; set; }
        public ObservableCollection<Permit> Permits { get; set; }
        public ObservableCollection<VisitorPermitUnused> VisitorPermitsUnused { get; set; }
        /// <summary>
        /// Clear neither creates nor empties this list, so it stays null until LoadActiveLocations
        /// runs.
        /// </summary>
        public List<ConcisedLocationDetails> ActiveLocations { get; set; }
        public bool ActiveLocationsDistancesUpdated { get; set; }
        public List<LorvoNia.Common.DomainEntities.Permit.PermitType> PermitTypes { get; set; }

        /// <summary>
        /// The support form fields hold what the user has typed so far. Clear sets the index to 0
        /// and the text fields to empty strings.
        /// </summary>
        public int SupportFormCategoryIndex { get; set; }
        public string SupportFormVRM { get; set; }
        public string SupportFormOrderReference { get; set; }
        public string SupportFormBody { get; set; }

        public AddressDto Address { get; set; }
        public string DalroLia_Name_of_Doctor_surgery_or_Hospital { get; set; }
        /// <summary>
        /// These integer answers are -1 after Clear. LoadUserSettings replaces them with the
        /// integers parsed from the server settings.
        /// </summary>
        public int DalroLia_Are_you_at_VERY_HIGH_risk { get; set; }
        public int DalroLia_Are_you_at_HIGH_risk { get; set; }
        public int DalroLia_Are_you_a_key_worker { get; set; }
        public int DalroLia_Are_you_a_health_worker { get; set; }
        public bool DalroLia_Notifications_required { get; set; }

        /// <summary>
        /// The generic web-view values are meant to be set all together through SetGenericWebView,
        /// before a shared web view reads them.
        /// </summary>
        public string GenericWebViewTitle { get; set; }
        public bool GenericWebViewBackButton { get; set; }
        public string GenericWebViewURL { get; set; }
        public string GenericWebViewLocalFilename { get; set; }
        public string GenericWebViewInstruction { get; set; }
        public int GenericWebViewInstructionStyle { get; set; }
        public string GenericWebViewButton { get; set; }
        public MainViews GenericWebViewButtonTargetView { get; set; }

        public string MapSearchDescription { get; set; }
        public double MapSearchLatitude { get; set; }
        public double MapSearchLongitude { get; set; }
        public MainViews MapSearchReturnView { get; set; }
        /// <summary>
        /// AddNewPaymentCard uses this to choose which view to open after a successful add. Clear
        /// sets it to PaymentCards.
        /// </summary>
        public MainViews PaymentCardsReturnView { get; set; }

        public EventHandler<MapSearchResult> MapCallBack { get; set; }
        public int DalroLiaTrackingDetailsIndex { get; set; }
        /// <summary>
        /// SaveLocalUserData writes this object as JSON to localuserdata.txt, and LoadLocalUserData
        /// reads it back from the same file.
        /// </summary>
        public LocalUserDataStore LocalUserData { get; set; }
        public bool LocalUserDataLoaded { get; set; }

        public int QukTest_TestType { get; set; }
        public bool ParkPassActive { get; set; }

        /// <summary>
        /// LoadParkingPass sets this from the pass lookup. Clear does not reset it.
        /// </summary>
        public LorvoNia.Common.DomainEntities.Parking.ParkingPassResponse ParkingPassResponse { get; set; }

        public UserProfileStore()
        {
            Clear();


        }

        /// <summary>
        /// Puts the store back to its signed-out defaults. The constructor, SignOut and a failed
        /// LoadUserData all rely on this.
        /// </summary>
        public void Clear()
        {
            QukTest_TestType = -1;

            SupportFormCategoryIndex = 0;
            SupportFormVRM = string.Empty;
            SupportFormOrderReference = string.Empty;
            SupportFormBody = string.Empty;

            NewAppVersionAvailable = false;
            ForceAppUpgrade = false;

            // Emptying the token makes LoggedIn return false afterwards.
            AccessToken = string.Empty;
            Username = string.Empty;
            Title = Enums.Titles.Undefined;
            FirstName = string.Empty;
            LastName = string.Empty;
            MobileNumber = string.Empty;
            EmailAddress = string.Empty;
            Preference_TermsAccepted = false;
            Preference_LorvoniaDataAccess = false;
            Preference_LorvoniaDataShared = false;
            // Auto-renew, SMS confirmation and reminders default to true, and the other
            // preferences default to false, until LoadUserSettings applies the server's values.
            Preference_Pass_Autorenew = true;
            Preference_ConfirmationSMSRequired = true;
            Preference_RemindersRequired = true;
            Preference_CharityPaymentOptedIn = false;

            // Resetting the Loaded flags makes the next call to each guarded Load method fetch
            // from the service again.
            VehiclesLoaded = false;
            PaymentCardsLoaded = false;
            NewPaymentCardAdded = false;
            DalroLiaTrackingLoaded = false;
            DalroLiaResultsLoaded = false;
            PermitsLoaded = false;
            UnusedVisitorPermitsLoaded = false;

            if (Vehicles == null) { Vehicles = new ObservableCollection<Vehicle>(); } else { Vehicles.Clear(); }
            if (PaymentCards == null) { PaymentCards = new ObservableCollection<PaymentCard>(); } else { PaymentCards.Clear(); }
            if (DalroLiaTrackingSessions == null) { DalroLiaTrackingSessions = new ObservableCollection<DalroLiaTrackNote>(); } else { DalroLiaTrackingSessions.Clear(); }
            if (ParkingSessions == null) { ParkingSessions = new ObservableCollection<ParkingSessionBasic>(); } else { ParkingSessions.Clear(); }
            // An existing RequestedParkingSessionDetails keeps all of its values across Clear.
            // Only a missing one is created here.
            if (RequestedParkingSessionDetails == null) { RequestedParkingSessionDetails = new RequestedParkingSession(); }
            if (Permits == null) { Permits = new ObservableCollection<Permit>(); } else { Permits.Clear(); }
            if (VisitorPermitsUnused == null) { VisitorPermitsUnused = new ObservableCollection<VisitorPermitUnused>(); } else { VisitorPermitsUnused.Clear(); }
            if (PermitTypes == null) { PermitTypes = new List<LorvoNia.Common.DomainEntities.Permit.PermitType>(); } else { PermitTypes.Clear(); }
            // Setting this to -1 means no permit id of 0 or more can match, so the next
            // LoadPermitTypes call with such an id fetches from the service.
            CurrentPermitId = -1;
            ActiveLocationsDistancesUpdated = false;

            LoggedInDateTime = new DateTime(1900, 1, 1);
            DateOfBirth = null;
            // -1 marks the numeric profile values as unset, and DateOfBirth uses null for the same
            // purpose. LoadUserSettings overwrites them when the server sends values.
            GenderId = -1;
            EthnicityId = -1;
            Weight = -1;
            Height = -1;
            DalroLia_Name_of_Doctor_surgery_or_Hospital = string.Empty;
            DalroLia_Are_you_at_VERY_HIGH_risk = -1;
            DalroLia_Are_you_at_HIGH_risk = -1;
            DalroLia_Are_you_a_key_worker = -1;
            DalroLia_Are_you_a_health_worker = -1;
            DalroLia_Notifications_required = true;
            // Each Clear creates a new AddressDto instead of emptying the old one.
            Address = new AddressDto();
            // These values are the same as the parameter defaults of SetGenericWebView.
            GenericWebViewTitle = "";
            GenericWebViewBackButton = true;
            GenericWebViewURL = "";
            GenericWebViewLocalFilename = "";
            GenericWebViewInstruction = "";
            GenericWebViewInstructionStyle = 0;
            GenericWebViewButton = "";
            GenericWebViewButtonTargetView = MainViews.Undefined;
            MapSearchDescription = "";
            MapSearchLatitude = 0.0;
            MapSearchLongitude = 0.0;
            MapSearchReturnView = MainViews.Undefined;
            PaymentCardsReturnView = MainViews.PaymentCards;
            DalroLiaTrackingDetailsIndex = -1;
            // A new empty LocalUserDataStore, together with LocalUserDataLoaded set to false,
            // makes the next LoadLocalUserData read the file again.
            LocalUserData = new LocalUserDataStore();
            LocalUserDataLoaded = false;
            ParkPassActive = false;
        }

        /// <summary>
        /// Every parameter is optional, and the defaults equal the values Clear sets, so calling
        /// this with no arguments resets the web-view settings. All eight fields are overwritten on
        /// every call, so a caller must pass every value it needs, not only the ones it is
        /// changing.
        /// </summary>
        public void SetGenericWebView(string genericWebViewTitle = "", bool genericWebViewBackButton = true, string genericWebViewURL = "", string genericWebViewLocalFilename = "", string genericWebViewInstruction = "", int genericWebViewInstructionStyle = 0, string genericWebViewButton = "", MainViews genericWebViewButtonTargetView = MainViews.Undefined)
        {
            GenericWebViewTitle = genericWebViewTitle;
            GenericWebViewBackButton = genericWebViewBackButton;
            GenericWebViewURL = genericWebViewURL;
            GenericWebViewLocalFilename = genericWebViewLocalFilename;
            GenericWebViewInstruction = genericWebViewInstruction;
            GenericWebViewInstructionStyle = genericWebViewInstructionStyle;
            GenericWebViewButton = genericWebViewButton;
            GenericWebViewButtonTargetView = genericWebViewButtonTargetView;
        }

        /// <summary>
        /// Reads the locally stored user data once per session. It returns "" on success or when
        /// already loaded, and the exception message on failure.
        /// </summary>
        public string LoadLocalUserData()
        {
            if (LocalUserDataLoaded) { return ""; }
            string ErrResult = "";
            try
            {
                ILocalStorage localStorage = Mvx.Resolve<ILocalStorage>(); // find the singleton service

                // .Result blocks until the read finishes. A failure inside the task surfaces here
                // as an exception and is caught below.
                string returnData = localStorage.ReadDataFromFile("localuserdata.txt").Result;
                // If the file content is null or empty, the method keeps the empty
                // LocalUserDataStore that Clear created, and still counts as loaded.
                if (!string.IsNullOrEmpty(returnData))
                {
                    LocalUserData = JsonConvert.DeserializeObject<LocalUserDataStore>(returnData);
                }
                // The flag is set only when no exception occurred, so a failed read or parse is
                // tried again on the next call.
                LocalUserDataLoaded = true;
            }
            catch (Exception ex)
            {
                ErrResult = ex.Message;
            }
            return ErrResult;
        }

        /// <summary>
        /// Writes the whole LocalUserData object as JSON under the same file name that
        /// LoadLocalUserData reads. It returns "" or the exception message, and has no Loaded
        /// guard.
        /// </summary>
        public string SaveLocalUserData()
        {
            string ErrResult = "";
            try
            {
                string serialisedData = JsonConvert.SerializeObject(LocalUserData);
                ILocalStorage localStorage = Mvx.Resolve<ILocalStorage>(); // find the singleton service
                localStorage.CreateFileWithData("localuserdata.txt", serialisedData);
            }
            catch (Exception ex)
            {
                ErrResult = ex.Message;
            }
            return ErrResult;
        }

        /// <summary>
        /// Fills DalroLiaTrackingSessions from notes kept by the user-management service. It
        /// returns "" on success or when already loaded, and the service or exception message
        /// otherwise.
        /// </summary>
        public string LoadDalroLiaTrackingSessions()
        {
            if (DalroLiaTrackingLoaded) { return ""; }
            string ErrResult = "";
            try
            {
                UserGetNotesResult serviceResult = new UserGetNotesResult();
                // The list is emptied before the service call, so a failed call leaves it empty
                // rather than holding stale entries.
                if (DalroLiaTrackingSessions == null) { DalroLiaTrackingSessions = new ObservableCollection<DalroLiaTrackNote>(); } else { DalroLiaTrackingSessions.Clear(); }
                UserManagementService _userManagementService = (UserManagementService)Mvx.GetSingleton<IUserManagementService>();
                serviceResult = _userManagementService.GetNotes(AccessToken, (int)NoteTypes.Medisynq_user_tracking, UserId, 0, 20); // Get the most recent 20
                if (serviceResult.Success)
                {
                    DalroLiaRates dalroLiaRates = new DalroLiaRates();
                    DalroLiaTrackLongNote longNote = null;
                    XmlSerializer serializer = new XmlSerializer(typeof(DalroLiaTrackLongNote));
                    // Notes are added in the order the service returns them.
                    foreach (LorvoNia.Common.DomainEntities.NoteDetails noteDetails in serviceResult.Notes.NoteDetails)
                    {
                        // LongNote holds JSON that is parsed into a DalroLiaTrackLongNote.
                        // Malformed JSON throws, which stops the loop, keeps the entries added so
                        // far and leaves the Loaded flag unset.
                        if (!string.IsNullOrEmpty(noteDetails.LongNote))
                        {
                            longNote = JsonConvert.DeserializeObject<DalroLiaTrackLongNote>(noteDetails.LongNote);
                        }
                        else
                        {
                            // longNote is declared outside the loop, so it must be reset here.
                            // Without this, a note with no long text would carry the previous
                            // note's parsed content.
                            longNote = null;
                        }

                        DalroLiaTrackingSessions.Add(new DalroLiaTrackNote()
                        {
                            NoteId = noteDetails.NoteId,
                            DateAdded = noteDetails.DateAdded,
                            ShortNote = noteDetails.ShortNote,
                            ReferenceRecordId = noteDetails.ReferenceRecordId,
                            LongNote = longNote
                        });
                    }
                }
                else
                {
                    // The service's own message is returned when it reports failure.
                    ErrResult = serviceResult.Result;
                }
                // The flag is set after a service failure as well, so the next call returns at
                // once until Clear runs.
                DalroLiaTrackingLoaded = true;
            }
            catch (Exception ex)
            {
                ErrResult = ex.Message;
            }
            return ErrResult;
        }

        /// <summary>
        /// Looks up the user's parking pass and records whether the lookup succeeded. Errors are
        /// not reported to the caller.
        /// </summary>
        public void LoadParkingPass()
        {
            // ParkPassActive is set to false first, so an exception from the resolve or the call
            // leaves it false.
            ParkPassActive = false;
            try
            {
                ParkingGetPassResult serviceResult = new ParkingGetPassResult();
                ParkingService _parkingService = (ParkingService)Mvx.GetSingleton<IParkingService>();
                serviceResult = _parkingService.GetPass(AccessToken, 553);
                // ParkPassActive simply mirrors the Success value of the lookup.
                ParkPassActive = serviceResult.Success;
                if (ParkPassActive == serviceResult.Success)
                {
                    ParkingPassResponse = serviceResult.ParkingPassResponse;
                }
            }
            catch (Exception)
            {
                ParkPassActive = false;
            }
        }


        /// <summary>
        /// Reloads ParkingSessions from the transactions service on every call, because it has no
        /// Loaded guard. It returns "" or an error message.
        /// </summary>
        public string LoadParkingSessions()
        {
            string ErrResult = "";
            try
            {
                ParkingGetTransactionsResult serviceResult = new ParkingGetTransactionsResult();
                // The list is emptied before the call, so a failure leaves no sessions shown.
                if (ParkingSessions == null) { ParkingSessions = new ObservableCollection<ParkingSessionBasic>(); } else { ParkingSessions.Clear(); }
                ParkingService _parkingService = (ParkingService)Mvx.GetSingleton<IParkingService>();
                serviceResult = _parkingService.GetTransactions(AccessToken, 0, 20, null, null); // 0 = Current, 1 = Future, 2 = Historic
                if (serviceResult.Success)
                {
                    Lorvonia.Core.Local.RateTypes rateTypes = new Lorvonia.Core.Local.RateTypes();
                    string vrms;
                    long vehicleId;
                    string quantityAndName;
                    string durationAndCost;
                    string startLabel;
                    string endLabel;
                    string rateTypeName;
                    DalroLiaRates dalroLiaRates = new DalroLiaRates();
                    // Transactions are kept in the service's order. The filter below drops any
                    // transaction whose product type is not listed there.
                    foreach (ConcisedTransactionDetails transactionDetails in serviceResult.ParkingTransactions.Transactions)
                    {
                        // Only product types 1, 5 and 6 become sessions (parking, health records
                        // and passes); every other transaction returned by the service is skipped.
                        if (transactionDetails.ProductTypeId == 1 || transactionDetails.ProductTypeId == 5 || transactionDetails.ProductTypeId == 6)
                        {
                            // vrms and vehicleId are reset for each transaction, because they are
                            // declared outside the loop.
                            vrms = "";
                            vehicleId = -1;
                            foreach (VehicleDetails vehicle in transactionDetails.Vehicles)
                            {
                                // The session's VehicleId comes from the first vehicle listed, and
                                // stays -1 when the transaction has no vehicles.
                                if (vehicleId == -1)
                                {
                                    vehicleId = vehicle.VehicleId;
                                }
                                // Every registration number is followed by a space. For example,
                                // vehicles AB12 and CD34 give "AB12 CD34 ", including the trailing
                                // space.
                                vrms = vrms + vehicle.Vrm + " ";
                            }
                            // RateTypeId counts from 1 while the rateTypes index counts from 0, so
                            // RateTypeId 3 reads rateTypes[2]. A null RateTypeId gives an empty
                            // duration text.
                            quantityAndName = (transactionDetails.RateTypeId != null ? string.Format("{0} {1}", transactionDetails.Quantity, rateTypes[(int)(transactionDetails.RateTypeId - 1)].Name) : "");

                            // The currency symbol is placed before the cost, which is always shown
                            // with two decimals. For example, "£" and 4.5 give "£4.50".
                            durationAndCost = string.Format("{0}{1:0.00}", transactionDetails.CurrencySymbol, transactionDetails.Cost);
                            // Extended transactions always show "Extended". Otherwise the label
                            // depends on the start time: a start after now gives "Starts", and any
                            // other start gives "Started".
                            startLabel = (transactionDetails.PreviousTransactionId != null ? "Extended" : (transactionDetails.StartDateTime > DateTime.Now ? "Starts" : "Started"));
                            // Status ids above 4 get no end label. Lower ids get "Expires" or
                            // "Expired", depending on whether EndDateTime is still in the future.
                            endLabel = (transactionDetails.StatusId > 4 ? "" : (transactionDetails.EndDateTime > DateTime.Now ? "Expires" : "Expired"));
                            rateTypeName = "";
                            // Other product types, or quantities outside 0 to 15, leave
                            // RateTypeName empty. For example, Quantity 3 on product type 5 reads
                            // dalroLiaRates[3].
                            if (transactionDetails.ProductTypeId == 5 && (transactionDetails.Quantity >= 0 && transactionDetails.Quantity <= 15)) // static 15 as DalroLiaRates index is 0 based and only has 16 records
                            {
                                rateTypeName = dalroLiaRates[transactionDetails.Quantity].Name;
                            }
                            // Expiry uses the same status cut-off as EndLabel: status 5 and above
                            // get 1 January 1900 instead of the end time. Null ids become -1.
                            // DurationAndCost joins the two texts, for example "2 <rate name> -
                            // £4.50".
                            ParkingSessions.Add(new Lorvonia.Core.UiHelpers.ParkingSessionBasic()
                            {
                                TransactionId = transactionDetails.TransactionId,
                                OrderReference = transactionDetails.OrderReference,
                                ParkingLocationCode = transactionDetails.LocationCode,
                                ParkingLocationId = transactionDetails.LocationId,
                                Quantity = transactionDetails.Quantity,
                                RateTypeId = (transactionDetails.RateTypeId == null ? -1 : (int)transactionDetails.RateTypeId),
                                VehicleId = vehicleId,
                                ParkingLocationName = transactionDetails.LocationName,
                                Duration = quantityAndName,
                                Start = transactionDetails.StartDateTime,
                                Expiry = (transactionDetails.StatusId < 5 ? transactionDetails.EndDateTime : new DateTime(1900, 1, 1)),
                                PaymentDateTime = transactionDetails.PaymentConfirmedDateTime,
                                Vehicles = vrms,
                                IsActiveImage = "res:lorvonia_icon_72_active",
                                TotalCost = durationAndCost,
                                DurationAndCost = quantityAndName + " - " + durationAndCost,
                                TotalCostDecimal = transactionDetails.Cost,
                                PreviousTransactionId = (transactionDetails.PreviousTransactionId == null ? -1 : (long)transactionDetails.PreviousTransactionId),
                                StartLabel = startLabel,
                                EndLabel = endLabel,
                                ProductTypeId = transactionDetails.ProductTypeId,
                                TransactionStatusId = transactionDetails.StatusId,
                                RateTypeName = rateTypeName
                            }
                           );
                        }
                    }
                }
                else
                {
                    // When the service reports failure, its message is returned and the list stays
                    // empty.
                    ErrResult = serviceResult.Result;
                }
            }
            catch (Exception ex)
            {
                ErrResult = ex.Message;
            }
            return ErrResult;
        }

        /// <summary>
        /// Reloads ActiveLocations on every call. The outer catch only sees errors raised outside
        /// the service call itself.
        /// </summary>
        public string LoadActiveLocations()
        {
            string ErrResult = "";
            try
            {
                // The list is emptied first, so it is empty unless a usable response arrives
                // below.
                if (ActiveLocations == null) { ActiveLocations = new List<ConcisedLocationDetails>(); } else { ActiveLocations.Clear(); }
                ParkingGetActiveLocationsResult serviceResult = new ParkingGetActiveLocationsResult();
                // The inner catch turns a service exception into a failed result, so an exception
                // and a reported failure follow the same path below.
                try
                {
                    ParkingService _parkingService = (ParkingService)Mvx.GetSingleton<IParkingService>();
                    serviceResult = _parkingService.GetActiveLocations(4); // 4 = all - Get car park details and zones.
                }
                catch (Exception ex)
                {
                    serviceResult.Success = false;
                    serviceResult.Result = ex.Message;
                }
                // Only a successful, non-empty response replaces the list. A failed call leaves
                // the list empty and still returns "", because ErrResult is set only by the outer
                // catch.
                if (serviceResult.Success && serviceResult.ActiveLocations.ConcisedLocationDetails != null && serviceResult.ActiveLocations.ConcisedLocationDetails.Count > 0)
                {
                    // This assigns the response's own list object instead of copying its items.
                    ActiveLocations = serviceResult.ActiveLocations.ConcisedLocationDetails;
                }
            }
            catch (Exception ex)
            {
                ErrResult = ex.Message;
            }
            return ErrResult;
        }

        /// <summary>
        /// Fills Vehicles from the user's active vehicles. It returns "" on success or when already
        /// loaded, and the service or exception message otherwise.
        /// </summary>
        public string LoadVehicles()
        {
            if (VehiclesLoaded) { return ""; }
            string ErrResult = "";
            UserGetActiveVehiclesResult serviceResult = null;
            try
            {
                // The collection is emptied before the call, so a failure leaves no vehicles.
                if (Vehicles == null) { Vehicles = new ObservableCollection<Vehicle>(); } else { Vehicles.Clear(); }
                UserManagementService _userManagementService = (UserManagementService)Mvx.GetSingleton<IUserManagementService>();
                serviceResult = _userManagementService.GetActiveVehicles(AccessToken);
                if (serviceResult.Success)
                {
                    foreach (VehicleDetails vehicleDetails in serviceResult.ActiveVehicles.VehicleDetails)
                    {
                        Vehicles.Add(new Vehicle()
                        {
                            Colour = vehicleDetails.Colour,
                            IsDefault = vehicleDetails.IsDefault,
                            Make = vehicleDetails.Make,
                            Model = vehicleDetails.Model,
                            VRM = vehicleDetails.Vrm,
                            VehicleId = vehicleDetails.VehicleId
                        });
                    }
                }
                else
                {
                    ErrResult = serviceResult.Result;
                }
                // The flag is set after a service failure too. Only an exception leaves it unset
                // so that the next call retries.
                VehiclesLoaded = true;
            }
            catch (Exception ex)
            {
                ErrResult = ex.Message;
            }
            return ErrResult;
        }

        /// <summary>
        /// Returns the first card marked IsDefault. If no card is marked, it falls back to the
        /// first card, and it returns null when the list is null or empty.
        /// </summary>
        public PaymentCard GetDefaultPaymentCard()
        {
            if (PaymentCards == null || PaymentCards.Count == 0)
            {
                return null;
            }
            else
            {
                foreach (PaymentCard pc in PaymentCards)
                {
                    if (pc.IsDefault) { return pc; }
                }
                return PaymentCards[0]; // return first card as a default
            }
        }

        /// <summary>
        /// Searches the cards linearly by id and returns the first match, or null when the list is
        /// empty or no card matches.
        /// </summary>
        public PaymentCard GetPaymentCard(long paymentCardId)
        {
            if (PaymentCards == null || PaymentCards.Count == 0)
            {
                return null;
            }
            else
            {
                foreach (PaymentCard pc in PaymentCards)
                {
                    if (pc.PaymentCardId == paymentCardId) { return pc; }
                }
                return null;
            }
        }

        /// <summary>
        /// Searches the permits linearly by PermitId and returns the first match, or null when the
        /// list is empty or no permit matches.
        /// </summary>
        public Permit GetPermit(int permitId)
        {
            if (Permits == null || Permits.Count == 0)
            {
                return null;
            }
            else
            {
                foreach (Permit p in Permits)
                {
                    if (p.PermitId == permitId) { return p; }
                }
                return null;
            }
        }

        /// <summary>
        /// Returns the first permit without checking any default marker, or null when there are no
        /// permits.
        /// </summary>
        public Permit GetDefaultPermit()
        {
            if (Permits == null || Permits.Count == 0)
            {
                return null;
            }
            else
            {
                return Permits[0]; // return first permit as a default
            }
        }

        /// <summary>
        /// Returns the first vehicle marked IsDefault. If none is marked, it falls back to the
        /// first vehicle, and it returns null when there are none.
        /// </summary>
        public Vehicle GetDefaultVehicle()
        {
            if (Vehicles == null || Vehicles.Count == 0)
            {
                return null;
            }
            else
            {
                foreach (Vehicle v in Vehicles)
                {
                    if (v.IsDefault) { return v; }
                }
                return Vehicles[0]; // return first vehicle as a default
            }
        }

        /// <summary>
        /// Searches the vehicles linearly by VehicleId and returns the first match, or null when
        /// the list is empty or nothing matches.
        /// </summary>
        public Vehicle GetVehicle(long vehicleId)
        {
            if (Vehicles == null || Vehicles.Count == 0)
            {
                return null;
            }
            else
            {
                foreach (Vehicle v in Vehicles)
                {
                    if (v.VehicleId == vehicleId) { return v; }
                }
                return null;
            }
        }

        /// <summary>
        /// Registers a card with the user-management service, then rebuilds PaymentCards with the
        /// new card first and marked as default, and opens the next view. The parsing and the
        /// AddPaymentCard call are not inside a try, so their exceptions reach the caller.
        /// </summary>
        public void AddNewPaymentCard(string cardData)
        {
            // cardData is URI-encoded JSON. It is unescaped before deserialising, and the expiry
            // fields are later parsed with int.Parse.
            EkashuCardValidatedData ekashuCardValidatedData = JsonConvert.DeserializeObject<EkashuCardValidatedData>(Uri.UnescapeDataString(cardData));
            UserManagementService _userManagementService = (UserManagementService)Mvx.GetSingleton<IUserManagementService>();
            UserAddPaymentCardResult serviceResult = null;
            serviceResult = _userManagementService.AddPaymentCard(AccessToken, ekashuCardValidatedData.ekashu_masked_card_number, int.Parse(ekashuCardValidatedData.ekashu_expires_end_month), int.Parse(ekashuCardValidatedData.ekashu_expires_end_year), ekashuCardValidatedData.CardHash, ekashuCardValidatedData.CardReference, ekashuCardValidatedData.CardScheme, false, ekashuCardValidatedData.ekashu_transaction_id);
            if (serviceResult.Success)
            {
                // The card list is rebuilt in a new collection instead of being edited in place.
                ObservableCollection<PaymentCard> updatedPaymentCards = new ObservableCollection<PaymentCard>();
                for (int i = 0; i < PaymentCards.Count; i++)
                {
                    // An existing card counts as the same card when its masked number equals the
                    // incoming number masked the same way, and its expiry year and month both
                    // match.
                    if (PaymentCards[i].MaskedCardNumber == ValidateFormData.MaskCardNumber(ekashuCardValidatedData.ekashu_masked_card_number))
                    {
                        if (PaymentCards[i].ExpiryDate.Value.Year == int.Parse(ekashuCardValidatedData.ekashu_expires_end_year))
                        {
                            if (PaymentCards[i].ExpiryDate.Value.Month == int.Parse(ekashuCardValidatedData.ekashu_expires_end_month))
                            {
                                // same as new entry, remove it
                                try
                                {
                                    // Archive errors are ignored, and the matching card is dropped
                                    // from the local list whether or not archiving worked.
                                    _userManagementService.ArchivePaymentCard(AccessToken, PaymentCards[i].PaymentCardId);
                                }
                                catch (Exception)
                                {
                                }
                                // and skip this existing card so it can be replaced with the new one, inserted at the top of the list.
                                continue;
                            }
                        }
                    }
                    // Kept cards are copied with IsDefault set to false, so the inserted card is
                    // the only default. Only these four fields are carried over.
                    updatedPaymentCards.Add(new PaymentCard()
                    {
                        MaskedCardNumber = PaymentCards[i].MaskedCardNumber,
                        ExpiryDate = PaymentCards[i].ExpiryDate,
                        PaymentCardId = PaymentCards[i].PaymentCardId,
                        IsDefault = false
                    });
                }

                // Add the new card                    
                updatedPaymentCards.Insert(0,
                    new PaymentCard()
                    {
                        MaskedCardNumber = ValidateFormData.MaskCardNumber(ekashuCardValidatedData.ekashu_masked_card_number),
                        ExpiryDate = new DateTime(int.Parse(ekashuCardValidatedData.ekashu_expires_end_year), int.Parse(ekashuCardValidatedData.ekashu_expires_end_month), 1),
                        PaymentCardId = serviceResult.PaymentCardId,
                        IsDefault = true
                    }
                );
                // The new card was inserted at index 0, marked as default, with its expiry set to
                // day 1 of the given month and year. Assigning the new collection replaces the old
                // instance.
                PaymentCards = updatedPaymentCards;
                NewPaymentCardAdded = true;
                // When the user came from CreateParking, VisitorVouchers or ParkingPass, the new
                // card id is stored in RequestedParkingSessionDetails before that view reopens.
                // Any other return view opens PaymentCards.
                if (PaymentCardsReturnView == MainViews.CreateParking)
                {
                    RequestedParkingSessionDetails.PaymentCardId = serviceResult.PaymentCardId;
                    Mvx.Resolve<IPresenter>().LaunchView(MainViews.CreateParking, SlideMode.FromLeft, MainViews.Undefined, -1);
                }
                else
                if (PaymentCardsReturnView == MainViews.VisitorVouchers)
                {
                    RequestedParkingSessionDetails.PaymentCardId = serviceResult.PaymentCardId;
                    Mvx.Resolve<IPresenter>().LaunchView(MainViews.VisitorVouchers, SlideMode.FromLeft, MainViews.Undefined, -1);
                }
                else
                if (PaymentCardsReturnView == MainViews.ParkingPass)
                {
                    RequestedParkingSessionDetails.PaymentCardId = serviceResult.PaymentCardId;
                    Mvx.Resolve<IPresenter>().LaunchView(MainViews.ParkingPass, SlideMode.FromLeft, MainViews.Undefined, -1);
                }
                else
                {
                    Mvx.Resolve<IPresenter>().LaunchView(MainViews.PaymentCards, SlideMode.FromLeft, MainViews.Undefined, -1);
                }
            }
            else
            {
                // When the service reports failure, the PaymentCards view is opened and no message
                // is passed on.
                Mvx.Resolve<IPresenter>().LaunchView(MainViews.PaymentCards, SlideMode.FromLeft, MainViews.Undefined, -1);
            }
        }

        /// <summary>
        /// Fills PaymentCards from the user's active cards, following the same guard, clear-first
        /// and flag rules as LoadVehicles.
        /// </summary>
        public string LoadPaymentCards()
        {
            if (PaymentCardsLoaded) { return ""; }
            string ErrResult = "";
            UserGetActivePaymentCardsResult serviceResult = null;
            try
            {
                if (PaymentCards == null) { PaymentCards = new ObservableCollection<PaymentCard>(); } else { PaymentCards.Clear(); }
                UserManagementService _userManagementService = (UserManagementService)Mvx.GetSingleton<IUserManagementService>();
                serviceResult = _userManagementService.GetActivePaymentCards(AccessToken);
                if (serviceResult.Success)
                {
                    foreach (LorvoNia.Common.DomainEntities.PaymentService.CardDetails cardDetails in serviceResult.ActivePaymentCards.CardDetails)
                    {
                        PaymentCards.Add(new PaymentCard()
                        {
                            PaymentCardId = cardDetails.CardId,
                            ExpiryDate = cardDetails.ExpiryDate,
                            MaskedCardNumber = cardDetails.MaskedCardNumber,
                            IsDefault = cardDetails.IsDefault
                        });
                    }
                }
                else
                {
                    ErrResult = serviceResult.Result;
                }
                PaymentCardsLoaded = true;
            }
            catch (Exception ex)
            {
                ErrResult = ex.Message;
            }
            return ErrResult;
        }

        /// <summary>
        /// Sends a pending device token to the server. The token is stored locally only after the
        /// server accepts it. Every exception is swallowed, so this never fails the sign-in that
        /// calls it.
        /// </summary>
        public void SaveNewDeviceToken()
        {
            UserUpdateDeviceTokenResult serviceResult = null;
            try
            {
                if (!string.IsNullOrEmpty(Mvx.Resolve<INativeSettings>().NewDeviceToken))
                {
                    UserManagementService _userManagementService = (UserManagementService)Mvx.GetSingleton<IUserManagementService>();
                    serviceResult = _userManagementService.UpdateDeviceToken(AccessToken, Mvx.Resolve<INativeSettings>().NewDeviceToken);
                    if (serviceResult.Success)
                    {
                        Mvx.Resolve<INativeSettings>().SaveDeviceTokenToLocalStorage();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Applies the server's preference and profile settings to the matching properties on every
        /// call. It returns "" or an error message.
        /// </summary>
        public string LoadUserSettings()
        {
            string ErrResult = "";
            UserGetPreferencesResult serviceResult = null;
            try
            {
                UserManagementService _userManagementService = (UserManagementService)Mvx.GetSingleton<IUserManagementService>();
                serviceResult = _userManagementService.GetPreferences(AccessToken);
                if (serviceResult.Success)
                {
                    // Settings are applied in the order received. A value that bool.Parse or
                    // int.Parse rejects throws and ends the loop, so settings already applied are
                    // kept and later ones are skipped.
                    foreach (UserSetting us in serviceResult.UserSettings.UserSettings)
                    {
                        UserSettingTypes settingType = (UserSettingTypes)us.TypeId;
                        switch (settingType)
                        {
                            case UserSettingTypes.Optin_for_Lorvonia_contact_for_Lorvonia_services:
                                // bool.Parse accepts "True" or "False" in any letter case, and
                                // rejects anything else.
                                Preference_LorvoniaDataAccess = bool.Parse(us.Value);
                                break;
                            case UserSettingTypes.SMS_booking_timeout_required:
                                Preference_RemindersRequired = bool.Parse(us.Value);
                                break;
                            case UserSettingTypes.Optin_for_Lorvonia_to_share_data_with_partners:
                                Preference_LorvoniaDataShared = bool.Parse(us.Value);
                                break;
                            case UserSettingTypes.Optin_for_charity_payment:
                                Preference_CharityPaymentOptedIn = bool.Parse(us.Value);
                                break;
                            case UserSettingTypes.SMS_booking_confirmation_required:
                                Preference_ConfirmationSMSRequired = bool.Parse(us.Value);
                                break;
                            case UserSettingTypes.Lorvonia_user_terms_accepted:
                                Preference_TermsAccepted = bool.Parse(us.Value);
                                break;
                            case UserSettingTypes.Southend_Pass_autorenew_enabled:
                                Preference_Pass_Autorenew = bool.Parse(us.Value);
                                break;
                            case UserSettingTypes.User_Ethnicity:
                                EthnicityId = int.Parse(us.Value);
                                break;
                            case UserSettingTypes.User_Height:
                                Height = int.Parse(us.Value);
                                break;
                            case UserSettingTypes.User_Weight:
                                Weight = int.Parse(us.Value);
                                break;
                            case UserSettingTypes.DalroLia_Name_of_Doctor_surgery_or_Hospital:
                                DalroLia_Name_of_Doctor_surgery_or_Hospital = us.Value;
                                break;
                            case UserSettingTypes.DalroLia_Are_you_at_VERY_HIGH_risk:
                                DalroLia_Are_you_at_VERY_HIGH_risk = int.Parse(us.Value);
                                break;
                            case UserSettingTypes.DalroLia_Are_you_at_HIGH_risk:
                                DalroLia_Are_you_at_HIGH_risk = int.Parse(us.Value);
                                break;
                            case UserSettingTypes.DalroLia_Are_you_a_key_worker:
                                DalroLia_Are_you_a_key_worker = int.Parse(us.Value);
                                break;
                            case UserSettingTypes.DalroLia_Are_you_a_health_worker:
                                DalroLia_Are_you_a_health_worker = int.Parse(us.Value);
                                break;
                            case UserSettingTypes.DalroLia_Notifications_required:
                                DalroLia_Notifications_required = bool.Parse(us.Value);
                                break;
                            // These GA setting types, and any type id without a case above, are
                            // ignored.
                            case UserSettingTypes.GA_Parking_user_terms_accepted:
                            case UserSettingTypes.GA_Parking_Optin_for_contact_for_Lorvonia_services:
                            case UserSettingTypes.GA_Parking_Optin_to_share_data_with_partners:
                            default:
                                break;
                        }
                    }
                }
                else
                {
                    ErrResult = serviceResult.Result;
                }
            }
            catch (Exception ex)
            {
                ErrResult = ex.Message;
            }
            return ErrResult;
        }


        /// <summary>
        /// Fills Permits from the user's active permits for the client id in Data.Constants,
        /// following the same guard, clear-first and flag rules as LoadVehicles.
        /// </summary>
        public string LoadPermits()
        {
            if (PermitsLoaded) { return ""; }
            string ErrResult = "";
            UserGetActivePermitsResult serviceResult = null;
            try
            {
                if (Permits == null) { Permits = new ObservableCollection<Permit>(); } else { Permits.Clear(); }
                UserManagementService _userManagementService = (UserManagementService)Mvx.GetSingleton<IUserManagementService>();
                serviceResult = _userManagementService.GetActivePermits(AccessToken, Data.Constants.ClientId);
                if (serviceResult.Success)
                {
                    foreach (LorvoNia.Common.DomainEntities.Permit.UserPermit dPermit in serviceResult.ActivePermits.ActivePermits)
                    {
                        Permits.Add(new Lorvonia.Core.UiHelpers.Permit()
                        {
                            PermitId = dPermit.Id,
                            Description = dPermit.Name,
                            Reference = dPermit.Reference,
                            Password = dPermit.Password
                        });
                    }
                }
                else
                {
                    ErrResult = serviceResult.Result;
                }
                PermitsLoaded = true;
            }
            catch (Exception ex)
            {
                ErrResult = ex.Message;
            }
            return ErrResult;
        }

        /// <summary>
        /// Loads the permit types for RequestedParkingSessionDetails.PermitId. It caches by permit
        /// id instead of using a Loaded flag.
        /// </summary>
        public string LoadPermitTypes()
        {
            // A negative permit id also returns "" without loading anything.
            if (RequestedParkingSessionDetails.PermitId == CurrentPermitId || RequestedParkingSessionDetails.PermitId < 0) { return ""; } // no change, so keep the last set loaded
            string ErrResult = "";
            PermitsGetPermitTypesResult serviceResult = null;
            try
            {
                // The list is emptied before the call, so a failure leaves it empty.
                if (PermitTypes == null) { PermitTypes = new List<LorvoNia.Common.DomainEntities.Permit.PermitType>(); } else { PermitTypes.Clear(); }
                PermitService _permitService = (PermitService)Mvx.GetSingleton<IPermitsService>();
                serviceResult = _permitService.GetPermitTypes(AccessToken, RequestedParkingSessionDetails.PermitId, Data.Constants.ClientId, "", "");
                if (serviceResult.Success)
                {
                    // A successful response with missing or empty nested lists adds nothing, but
                    // is still recorded below as loaded for this permit.
                    if (serviceResult.PermitTypes != null && serviceResult.PermitTypes.PermitTypes != null && serviceResult.PermitTypes.PermitTypes.Count > 0)
                    {
                        string permitName;
                        foreach (LorvoNia.Common.DomainEntities.Permit.PermitType permitType in serviceResult.PermitTypes.PermitTypes)
                        {
                            // "Visitor " is 8 characters long, so Substring(8) removes it. For
                            // example, "Visitor Day" becomes "Day". The match is case-sensitive
                            // and only at the start, so "Visitors Day" is kept unchanged.
                            if (permitType.PermitName.IndexOf("Visitor ") == 0) { permitName = permitType.PermitName.Substring(8); } else { permitName = permitType.PermitName; } // trim leading Visitor off the name, much more readable
                            PermitTypes.Add(new LorvoNia.Common.DomainEntities.Permit.PermitType()
                            {
                                Cost = permitType.Cost,
                                DurationDescription = permitType.DurationDescription,
                                DurationType = permitType.DurationType,
                                Entitlement = permitType.Entitlement,
                                PermitName = permitName,
                                PermitTypeID = permitType.PermitTypeID,
                                Quantity = permitType.Quantity
                            });
                        }
                    }
                    // The cache id changes only after a successful response. A failure or an
                    // exception keeps the previous id.
                    CurrentPermitId = RequestedParkingSessionDetails.PermitId;
                }
                else
                {
                    ErrResult = serviceResult.Result;
                }
            }
            catch (Exception ex)
            {
                ErrResult = ex.Message;
            }
            return ErrResult;
        }

        /// <summary>
        /// Fills VisitorPermitsUnused from the unused visitor credits, following the same guard,
        /// clear-first and flag rules as LoadVehicles.
        /// </summary>
        public string LoadUnusedVisitorPermits()
        {
            if (UnusedVisitorPermitsLoaded) { return ""; }
            string ErrResult = "";
            PermitsVisitorPermitsGetUnusedResult serviceResult = null;
            try
            {
                if (VisitorPermitsUnused == null) { VisitorPermitsUnused = new ObservableCollection<VisitorPermitUnused>(); } else { VisitorPermitsUnused.Clear(); }
                PermitService _permitService = (PermitService)Mvx.GetSingleton<IPermitsService>();
                serviceResult = _permitService.VisitorPermitsGetUnused(AccessToken, Data.Constants.ClientId);
                if (serviceResult.Success)
                {
                    foreach (UnusedVisitorPermit visitorPermit in serviceResult.UnusedVisitorPermits.UnusedCredits)
                    {
                        VisitorPermitsUnused.Add(new VisitorPermitUnused()
                        {
                            Quantity = visitorPermit.Quantity,
                            RateId = visitorPermit.RateId,
                            RateName = visitorPermit.RateName
                        });
                    }
                }
                else
                {
                    ErrResult = serviceResult.Result;
                }
                UnusedVisitorPermitsLoaded = true;
            }
            catch (Exception ex)
            {
                ErrResult = ex.Message;
            }
            return ErrResult;
        }


        /// <summary>
        /// Runs the sign-in load sequence in order. The result of LoadLocalUserData is ignored. A
        /// failure in parking sessions or settings clears the whole store, including AccessToken,
        /// so LoggedIn is false afterwards.
        /// </summary>
        public string LoadUserData()
        {
            LoadLocalUserData();
            string ErrResult = LoadParkingSessions();
            if (!string.IsNullOrEmpty(ErrResult))
            {
                Clear();
                return ErrResult;
            }
            ErrResult = LoadUserSettings();
            if (!string.IsNullOrEmpty(ErrResult))
            {
                Clear();
                return ErrResult;
            }

            // success
            PostLoginTasks();
            return "";
        }

        /// <summary>
        /// Records the sign-in time, sends any pending device token, then starts the geo locator.
        /// </summary>
        public void PostLoginTasks()
        {
            LoggedInDateTime = DateTime.Now;
            SaveNewDeviceToken();
            Mvx.Resolve<IGeoData>().InitialiseGeoLocator();
        }

        /// <summary>
        /// Signed-in status rests only on AccessToken being non-empty. It does not check whether
        /// the token is still valid.
        /// </summary>
        public bool LoggedIn()
        {
            return !string.IsNullOrEmpty(AccessToken);
        }

        /// <summary>
        /// Clear runs first, so memory is reset even if the file deletions fail. Deletion errors
        /// are ignored, and localuserdata.txt is left in place.
        /// </summary>
        public void SignOut()
        {
            Clear();
            try
            {
                ILocalStorage localStorage = Mvx.Resolve<ILocalStorage>(); // find the singleton service
                localStorage.DeleteFile("accesstoken.txt");
                localStorage.DeleteFile("refreshtoken.txt");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the LorvoniaParking view with the normal slide mode, passing Undefined and -1 as
        /// its last two arguments.
        /// </summary>
        public void LaunchStartPage()
        {
            Mvx.Resolve<IPresenter>().LaunchView(MainViews.LorvoniaParking, SlideMode.Normal, MainViews.Undefined, -1);
        }
    }
}
