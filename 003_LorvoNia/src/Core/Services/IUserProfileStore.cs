/*
 * Declares the shared per-user store that views read and write: app settings, auth values and
 * tokens, profile and preference fields, loaded collections, and hand-off values that one view
 * sets for another, such as the generic web view, map search, support form and payment card return
 * targets. Its methods clear the data, report login state, persist LocalUserData, fill the
 * collections and look up cards, vehicles and permits. Every property is read-write, so any holder
 * of the interface can change the shared state.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvonia.Core.API;
using Lorvonia.Core.Enums;
using Lorvonia.Core.Local;
using Lorvonia.Core.UiHelpers;
using LorvoNia.Common.Dto.UserManagement;
using LorvoNia.Common.DomainEntities.Parking;
using LorvoNia.Common.DomainEntities.Permit;

namespace Lorvonia.Core.Services
{
    public interface IUserProfileStore
    {
        // Application Settings ==========================================================
        int AdvertisingLevel { get; set; }

        // Authentication/Authorization
        string AuthUrl { get; set; } // LinkFlow
        string AuthTerminalId { get; set; } // LinkFlow
        string AuthTerminalKey { get; set; } // LinkFlow
        string AuthHashKey { get; set; } // LinkFlow

        bool NewAppVersionAvailable { get; set; }
        bool ForceAppUpgrade { get; set; }

        // UserSession/User Profile Data ==========================================================

        string AccessToken { get; set; }
        string RefreshToken { get; set; }

        string Username { get; set; }
        long UserId { get; set; }

        Enums.Titles Title { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        string MobileNumber { get; set; }
        string EmailAddress { get; set; }

        /// <summary>
        /// DateOfBirth and GenderId are nullable, so an absent value needs no placeholder;
        /// EthnicityId, Height and Weight are plain ints with no null state, so absence has to be
        /// read from some int value.
        /// </summary>
        DateTime? DateOfBirth { get; set; }

        int? GenderId { get; set; }
        int EthnicityId { get; set; }

        int Height { get; set; }
        int Weight { get; set; }
        
        // UserProfilePreferences
        bool Preference_TermsAccepted { get; set; }
        bool Preference_LorvoniaDataAccess { get; set; }
        bool Preference_LorvoniaDataShared { get; set; }
        bool Preference_Pass_Autorenew { get; set; }
        bool Preference_ConfirmationSMSRequired { get; set; }
        bool Preference_RemindersRequired { get; set; }
        bool Preference_CharityPaymentOptedIn { get; set; }

        /// <summary>
        /// These are independent settable flags, so they can be true or false whatever Vehicles or
        /// PaymentCards currently hold.
        /// </summary>
        bool VehiclesLoaded { get; set; }
        bool PaymentCardsLoaded { get; set; }

        bool NewPaymentCardAdded { get; set; }
        bool UnusedVisitorPermitsLoaded { get; set; }

        DateTime LoggedInDateTime { get; set; }

        // data lists
        ObservableCollection<Vehicle> Vehicles { get; set; }
        /// <summary>
        /// ObservableCollection raises CollectionChanged when items are added or removed, but
        /// replacing a whole collection through its setter raises no collection event, so bindings
        /// follow the new instance only if the implementation signals the property change.
        /// </summary>
        ObservableCollection<PaymentCard> PaymentCards { get; set; }
        ObservableCollection<ParkingSessionBasic> ParkingSessions { get; set; }
        ObservableCollection<DalroLiaTrackNote> DalroLiaTrackingSessions { get; set; }
        RequestedParkingSession RequestedParkingSessionDetails { get; set; }
        ObservableCollection<Permit> Permits { get; set; }

        ObservableCollection<VisitorPermitUnused> VisitorPermitsUnused { get; set; }

        // Active Parking Locations
        List<ConcisedLocationDetails> ActiveLocations { get; set; }
        /// <summary>
        /// ActiveLocations is a plain List, so adding, removing or editing entries notifies
        /// nothing, and this flag is held apart from the list itself.
        /// </summary>
        bool ActiveLocationsDistancesUpdated { get; set; }

        List<PermitType> PermitTypes { get; set; }

        // Customer Support Form
        int SupportFormCategoryIndex { get; set; }
        string SupportFormVRM { get; set; }
        string SupportFormOrderReference { get; set; }
        string SupportFormBody { get; set; }

        // User Address
        AddressDto Address { get; set; }

        // DalroLia Registration
        int QukTest_TestType { get; set; }
        string DalroLia_Name_of_Doctor_surgery_or_Hospital { get; set; }
        int DalroLia_Are_you_at_VERY_HIGH_risk { get; set; }
        int DalroLia_Are_you_at_HIGH_risk { get; set; }
        int DalroLia_Are_you_a_key_worker { get; set; }
        int DalroLia_Are_you_a_health_worker { get; set; }
        bool DalroLia_Notifications_required { get; set; }

        // GenericWebView
        string GenericWebViewTitle { get; set; }
        bool GenericWebViewBackButton { get; set; }
        string GenericWebViewURL { get; set; }
        string GenericWebViewLocalFilename { get; set; }
        string GenericWebViewInstruction { get; set; }
        int GenericWebViewInstructionStyle { get; set; }
        string GenericWebViewButton { get; set; }
        /// <summary>
        /// SetGenericWebView defaults this to MainViews.Undefined when no button target is
        /// supplied.
        /// </summary>
        MainViews GenericWebViewButtonTargetView { get; set; }

        // Payment cards return destination
        MainViews PaymentCardsReturnView { get; set; }

        // Map search data
        string MapSearchDescription { get; set; }
        double MapSearchLatitude { get; set; }
        double MapSearchLongitude { get; set; }
        MainViews MapSearchReturnView { get; set; }
        /// <summary>
        /// This is a plain delegate property rather than an event, so assigning it replaces any
        /// earlier handler, and invoking it while it is null throws NullReferenceException unless
        /// the caller checks first.
        /// </summary>
        EventHandler<MapSearchResult> MapCallBack { get; set; }

        /// <summary>
        /// Index into DalroLiaTrackingSessions of the entry whose details are shown.
        /// </summary>
        int DalroLiaTrackingDetailsIndex { get; set; }

        // Local serialised data store
        LocalUserDataStore LocalUserData { get; set; }
        bool LocalUserDataLoaded { get; set; }

        // Parking Pass data
        bool ParkPassActive { get; set; }
        ParkingPassResponse ParkingPassResponse { get; set; }

        /// <summary>
        /// Resets generic web view attributes to defaults or as supplied.
        /// </summary>
        /// <param name="genericWebViewTitle"></param>
        /// <param name="genericWebViewBackButton"></param>
        /// <param name="genericWebViewURL"></param>
        /// <param name="genericWebViewLocalFilename"></param>
        /// <param name="genericWebViewInstruction"></param>
        /// <param name="genericWebViewInstructionStyle"></param>
        /// <param name="genericWebViewButton"></param>
        /// <param name="genericWebViewButtonTargetView"></param>
        void SetGenericWebView(string genericWebViewTitle = "", bool genericWebViewBackButton = true, string genericWebViewURL = "", string genericWebViewLocalFilename = "", string genericWebViewInstruction = "", int genericWebViewInstructionStyle = 0, string genericWebViewButton = "", MainViews genericWebViewButtonTargetView = MainViews.Undefined);

        /// <summary>
        /// Clear all user data (typically on logout)
        /// </summary>
        void Clear();

        /// <summary>
        /// Check to see if a user is logged in
        /// </summary>
        /// <returns>TRUE is logged in else FALSE</returns>
        bool LoggedIn();

        /// <summary>
        /// Saves the LocalUserData to persistant storage.
        /// </summary>
        /// <returns>null/"" if persisted successfully, else error message</returns>
        string SaveLocalUserData();

        /// <summary>
        /// These loaders each return a string, while LoadParkingPass, SaveNewDeviceToken and
        /// PostLoginTasks return void, so only these loaders and LoadUserData give the caller a
        /// value to check.
        /// </summary>
        string LoadVehicles();
        string LoadPaymentCards();
        string LoadParkingSessions();
        string LoadPermits();
        string LoadPermitTypes();
        string LoadDalroLiaTrackingSessions();
        string LoadActiveLocations();
        string LoadUnusedVisitorPermits();

        /// <summary>
        /// Returns nothing, so its outcome can only be observed through state such as
        /// ParkPassActive and ParkingPassResponse, if the implementation sets them.
        /// </summary>
        void LoadParkingPass();

        void SaveNewDeviceToken();
        string LoadUserData();

        void PostLoginTasks();

        // Helper Methods
        PaymentCard GetDefaultPaymentCard();
        /// <summary>
        /// Card and vehicle lookups take long ids while GetPermit takes an int, so permit ids are
        /// limited to the int range and a long id has to be cast before the call.
        /// </summary>
        PaymentCard GetPaymentCard(long paymentCardId);
        Vehicle GetDefaultVehicle();
        Vehicle GetVehicle(long vehicleId);
        Permit GetPermit(int permitId);
        Permit GetDefaultPermit();
        void LaunchStartPage();
        /// <summary>
        /// Takes the card as a single string; NewPaymentCardAdded is a separate settable flag
        /// beside it.
        /// </summary>
        void AddNewPaymentCard(string cardData);
    }
}
