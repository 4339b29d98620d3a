/*
 * Declares the account calls: automatic login, password reset, sign-up, profile, preferences,
 * vehicles, payment cards, permits, notes and support enquiries. Every call takes an access token
 * first except AutoLogin, the two forgot-password calls, SignUp and SubmitEnquiry. Each call
 * returns its own result type rather than a shared one.
 */
using System;
using LorvoNia.Common.Dto.UserManagement;
using LorvoNia.Common.DomainEntities.UserManagement;
using Lorvonia.Core.API;
using Enums = Lorvonia.Core.Enums;

namespace Lorvonia.Core.Services
{
    public interface IUserManagementService
    {
        /// <summary>
        /// Takes no arguments, so any credentials it uses come from the implementer's own state;
        /// only a bool comes back.
        /// </summary>
        bool AutoLogin();

        UserForgotPasswordResult ForgotPassword(string username);

        /// <summary>
        /// Takes the same input and returns the same result type as ForgotPassword; only the name
        /// tells the two apart.
        /// </summary>
        UserForgotPasswordResult ForgotPasswordShowMatch(string username);

        /// <summary>
        /// Six bools in a row are easy to swap. Their order is terms, Lorvonia services, sharing,
        /// charity, confirmation SMS, then reminder SMS.
        /// </summary>
        UserSignUpResult SignUp(string mobileNumber, string emailAddress, string password, string passwordRepeat, bool termsConsent, bool optInLorvoniaServices, bool optInShareDetails, bool optInCharity, bool optInConfirmationSMS, bool optInReminderSMS, int clientId);

        /// <summary>
        /// dateOfBirth and genderId are nullable, so an update can leave them unset; titleId uses
        /// Titles, where Undefined is -1.
        /// </summary>
        UserUpdateProfileResult UpdateProfile(string accessToken, string mobileNumber,
            string emailAddress, Enums.Titles titleId, string firstName, string lastName, DateTime? dateOfBirth, AddressDto addressDto, int? genderId);

        UserChangePasswordResult ChangePassword(string accessToken, string oldPassword, string newPassword, string confirmPassword);

        UserGetPreferencesResult GetPreferences(string accessToken);

        UserUpdatePreferencesResult UpdatePreferences(string accessToken, AddUserSettingsRequest userSettings);

        UserSubmitEnquiryResult SubmitEnquiry(string typeOfEnquiry, string emailAddress,
            string enquiryText, string mobileNumber, string vehicleRegistration, string orderReference);

        /// <summary>
        /// AddVehicle can mark the new vehicle as default in the same call, without a separate
        /// SetDefaultVehicle.
        /// </summary>
        UserAddVehicleResult AddVehicle(string accessToken, string vrm, bool isDefault);
        UserArchiveVehicleResult ArchiveVehicle(string accessToken, long vehicleId);

        UserSetDefaultVehicleResult SetDefaultVehicle(string accessToken, long vehicleId);

        /// <summary>
        /// LoadUserDetails is the only call here that takes both the access token and the refresh
        /// token.
        /// </summary>
        UserLoadDetailsResult LoadUserDetails(string accessToken, string refreshToken);

        UserArchivePaymentCardResult ArchivePaymentCard(string accessToken, long paymentCardId);

        UserSetDefaultPaymentCardResult SetDefaultPaymentCard(string accessToken, long paymentCardId);

        /// <summary>
        /// Card data arrives already reduced to a masked number, hash, reference, scheme and debit
        /// flag, the same set of fields ICardValidationResult exposes.
        /// </summary>
        UserAddPaymentCardResult AddPaymentCard(string accessToken, string maskedCardNumber,
            int expiryMonth, int expiryYear, string cardHash, string cardRefernce, string cardScheme, bool isDebit, string firstStoreCardEaseReference);

        UserGetActiveVehiclesResult GetActiveVehicles(string accessToken);

        UserGetActivePaymentCardsResult GetActivePaymentCards(string accessToken);
        /// <summary>
        /// Active permits are fetched per clientId as well as per token.
        /// </summary>
        UserGetActivePermitsResult GetActivePermits(string accessToken, int clientId);

        UserAddPermitResult AddPermit(string accessToken, string reference, string password, string name, int clientId);

        UserArchivePermitResult ArchivePermit(string accessToken, int userPermitId);

        UserAddNoteResult AddNote(string accessToken, string shortNote, string longNote, int noteTypeId, long referenceRecordId, long createdUserId);

        /// <summary>
        /// GetNotes takes the same pair of noteTypeId and referenceRecordId as AddNote, plus
        /// lastRow and pageSize for paging.
        /// </summary>
        UserGetNotesResult GetNotes(string accessToken, int noteTypeId, long referenceRecordId, int lastRow, int pageSize);

    }
}
