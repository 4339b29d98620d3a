/*
 * Wraps the backend's account, preference, vehicle, payment card, permit, enquiry and note calls,
 * and turns each call into a typed result that carries a success flag and a message for the user.
 * Each method follows the same path: it checks the inputs locally and returns early on the first
 * failure, builds a request model or a string dictionary, and sends it through a new
 * CommunicationService. It then tests the returned object against SuccessResponse and either casts
 * it to the expected response type or formats the FailureResponse text. State is shared outside
 * the class: SignUp writes the access and refresh tokens to local storage files that AutoLogin
 * later reads, and AutoLogin and LoadUserDetails fill the singleton user profile store. The
 * archive methods also reset a matching vehicle, card or permit id in the requested parking
 * session held in that store to -1.
 */
using System;
using System.Collections.Generic;
using Lorvonia.Core.API;
using Lorvonia.Core.Comms;
using Cirrious.CrossCore;
using Lorvonia.Core.Enums;
using Lorvonia.Core.Models;
using Lorvonia.Core.Utilities;
using LorvoNia.Common.DomainEntities.Permit;
using Lorvonia.Core.Models.Permit;
using LorvoNia.Common.DomainEntities.UserManagement;
using LorvoNia.Common.DomainEntities.PaymentService;
using LorvoNia.Common.DomainEntities.VehicleLookupService;
using Lorvonia.Core.Interfaces;
using LorvoNia.Common.Dto.UserManagement;

namespace Lorvonia.Core.Services
{
    /// <summary>
    /// Holds no fields, and each method uses its call result directly without await. Methods affect
    /// one another only through the token files and the profile store.
    /// </summary>
    public class UserManagementService : IUserManagementService
	{
		#region User authentication and profile setup
		
		/// <summary>
		/// Restores a session from the tokens that SignUp saved. It reads the stored access token
		/// and, only when that token is non-empty, reads the refresh token, puts both on the
		/// profile store and asks the server for the user's details. It returns true only when that
		/// details load succeeds; a missing or empty access token gives false without any network
		/// call.
		/// </summary>
		public bool AutoLogin()
		{
			bool ret = false;

            try {
				// .Result blocks until the file read completes, and a failed read surfaces as an
				// exception that the catch below turns into false.
				string accessToken = Mvx.Resolve<ILocalStorage>().ReadDataFromFile("accesstoken.txt").Result;
				if (!String.IsNullOrEmpty(accessToken)) {
					// The refresh token is not checked and is stored as read, even when empty.
					var refreshToken = Mvx.Resolve<ILocalStorage>().ReadDataFromFile("refreshtoken.txt").Result;

					// The cast to the concrete UserProfileStore throws if the registered
					// implementation is another type, and the catch below also turns that into
					// false.
					UserProfileStore userProfile = (UserProfileStore)Mvx.GetSingleton<IUserProfileStore>();
					userProfile.AccessToken = accessToken;
					userProfile.RefreshToken = refreshToken;

					// The tokens are set on the store before this call, so the store holds them
					// even when loading the details fails.
					var loadDetails = this.LoadUserDetails(accessToken, refreshToken);
					ret = loadDetails.Success;
				}
			}
			catch (Exception) {
				// Any storage, cast or network exception is reported as a failed auto login rather
				// than thrown to the caller.
				ret = false;
			}
			
			return ret;	
		}
		    
        /// <summary>
        /// Requests a password reset link for a mobile number or email address. The request carries
        /// the reset page address as its callback and no access token.
        /// </summary>
        public UserForgotPasswordResult ForgotPassword(string username)
        {
            if (String.IsNullOrEmpty(username))
                return new UserForgotPasswordResult(false, "Please enter your mobile number or email address");

            var commService = new CommunicationService();
			var forgotPasswordModel = new LorvoNia.Common.DomainEntities.UserManagement.ForgotPasswordViewModel();
			forgotPasswordModel.Username = username;
			// The callback is the page the reset link sends the user to, and it is fixed in code
			// here.
			forgotPasswordModel.CallBackUrl = "https://my.parking-app.example/Authentication/ResetPassword";
			var result = commService.PostAsync<ServiceResponse, LorvoNia.Common.DomainEntities.UserManagement.ForgotPasswordViewModel>(EndPoint.ForgotPassword, forgotPasswordModel, null, false);
			
            // Success and failure are told apart by runtime type: the call returns either a
            // SuccessResponse or a FailureResponse, and the failure's details are formatted with
            // this operation's prefix for display.
            if (result is SuccessResponse)
                return new UserForgotPasswordResult(true, "You will shortly receive an email or message with a link to reset your password");
            else
            {
                var error = result as FailureResponse;
                return new UserForgotPasswordResult(false, Extensions.FormatServiceResultMessage("Forgot password error", error));
            }
        }

        /// <summary>
        /// Sends the same request as ForgotPassword, but to the endpoint that also reports how the
        /// username was matched. On success the result carries the match type and the masked
        /// contact string from the server, so the caller can show where the link was sent.
        /// </summary>
        public UserForgotPasswordResult ForgotPasswordShowMatch(string username)
        {
            if (String.IsNullOrEmpty(username))
                return new UserForgotPasswordResult(false, "Please enter your mobile number or email address");

            var commService = new CommunicationService();
            var forgotPasswordModel = new LorvoNia.Common.DomainEntities.UserManagement.ForgotPasswordViewModel();
            forgotPasswordModel.Username = username;
            forgotPasswordModel.CallBackUrl = "https://my.parking-app.example/Authentication/ResetPassword";
            var result = commService.PostAsync<ForgotPasswordAndReturnMatch, LorvoNia.Common.DomainEntities.UserManagement.ForgotPasswordViewModel>(EndPoint.ForgotPasswordAndReturnMatch, forgotPasswordModel, null, false);

            if (result is SuccessResponse)
            {
                // The typed response is needed to read the match fields, which is why PostAsync
                // was asked for ForgotPasswordAndReturnMatch here.
                var response = result as ForgotPasswordAndReturnMatch;
                return new UserForgotPasswordResult(true, "Success", response.MatchType, response.MaskedCommString);
            }
            else
            {
                var error = result as FailureResponse;
                return new UserForgotPasswordResult(false, Extensions.FormatServiceResultMessage("Forgot password error", error));
            }
        }

        /// <summary>
        /// Validates the sign-up form in a fixed order and returns the message of the first check
        /// that fails, so a form with an empty email and a weak password reports only the email. On
        /// success it stores the returned tokens locally and returns them in the result; on failure
        /// both token fields are null.
        /// </summary>
        public UserSignUpResult SignUp(string mobileNumber, string emailAddress, string password, string passwordRepeat, 
                                            bool termsConsent, bool optInLorvoniaServices, bool optInShareDetails, bool optInCharity, bool optInConfirmationSMS, bool optInReminderSMS, int clientId)
        {
            if (String.IsNullOrEmpty(mobileNumber))
                return new UserSignUpResult(false, "Please enter your mobile number", null, null);

            if (String.IsNullOrEmpty(emailAddress))
                return new UserSignUpResult(false, "Please enter your email address", null, null);

            // validate email address
            if (!ValidateFormData.EmailAddressIsValid(emailAddress))
                return new UserSignUpResult(false, "Please enter a valid email address", null, null);

            // validate passwords
            if (String.IsNullOrEmpty(password))
                return new UserSignUpResult(false, "Please enter a password", null, null);

            // 1.19.0 - introducing password format requirements
			var validatePassword = ValidateFormData.ValidatePasswordFormat(password);
			// ValidatePasswordFormat returns an empty value when the password is acceptable and
			// otherwise the message to show, which is passed straight back to the caller.
			if (!String.IsNullOrEmpty(validatePassword))
				return new UserSignUpResult(false, validatePassword, null, null);
			
            // validate password match
            if (String.Compare(password, passwordRepeat) != 0)
                return new UserSignUpResult(false, "Password do not match. Please re-enter the same password", null, null);

            // validate terms accepted
            if (!termsConsent)
                return new UserSignUpResult(false, "You must view and accept the terms and conditions and privacy policy to proceed", null, null);

            var commService = new CommunicationService();
            var registerModel = new RegisterBindingModel()
            {
                PhoneNumber = mobileNumber,
                Email = emailAddress,
                Password = password,
                ConfirmPassword = passwordRepeat
            };

            // A client id of zero or less leaves ClientId at its default, so no client is sent
            // with the registration.
            if (clientId > 0)
                registerModel.ClientId = clientId;

            // The list always holds the terms acceptance and both SMS flags, sent as the strings
            // True or False, while each of the three opt-ins is added only when it is true. For
            // example, all opt-ins false gives three settings and all opt-ins true gives six.
            registerModel.UserSettings = new List<UserSettingDetails>();
            // add terms and conditions acceptance
            registerModel.UserSettings.Add(new UserSettingDetails { TypeId = (int)UserSettingTypes.Lorvonia_user_terms_accepted, Value = "True" });
            // register for sms notifications
            registerModel.UserSettings.Add(new UserSettingDetails { TypeId = (int)UserSettingTypes.SMS_booking_confirmation_required, Value = optInConfirmationSMS ? "True" : "False" });
            registerModel.UserSettings.Add(new UserSettingDetails { TypeId = (int)UserSettingTypes.SMS_booking_timeout_required, Value = optInReminderSMS ? "True" : "False" });
            // gdpr consent
            if (optInLorvoniaServices)
                registerModel.UserSettings.Add(new UserSettingDetails { TypeId = (int)UserSettingTypes.Optin_for_Lorvonia_contact_for_Lorvonia_services, Value = "True" });
            if (optInShareDetails)
                registerModel.UserSettings.Add(new UserSettingDetails { TypeId = (int)UserSettingTypes.Optin_for_Lorvonia_to_share_data_with_partners, Value = "True" });
            if (optInCharity)
                registerModel.UserSettings.Add(new UserSettingDetails { TypeId = (int)UserSettingTypes.Optin_for_charity_payment, Value = "True" }); //round up notifications

            // Registration returns a Token and sends no access token, because the user has none
            // yet.
            var result = commService.PostAsJsonAsync<Token, RegisterBindingModel>(EndPoint.Register, registerModel, null);

            if (result is SuccessResponse)
            {
                var response = result as Token;

				#region store access token	
				// The token files are written for AutoLogin to read later. A storage error is
				// ignored, so sign-up still reports success and returns the tokens even if the
				// files were not written.
				try {
					Mvx.Resolve<ILocalStorage>().CreateFileWithData("accesstoken.txt", response.access_token);
					Mvx.Resolve<ILocalStorage>().CreateFileWithData("refreshtoken.txt", response.refresh_token);
				}
				catch(Exception) {
				}
				#endregion

                // The message is empty on success, and both tokens come from the server's Token
                // response.
                return new UserSignUpResult(true, "", response.access_token, response.refresh_token);
            }
            else
            {
                var error = result as FailureResponse;
                return new UserSignUpResult(false, Extensions.FormatServiceResultMessage("Sign up error", error), null, null);
            }
        }

        /// <summary>
        /// Validates and sends the editable profile fields for the user identified by the access
        /// token. Only mobile, email and the two names are required; address, date of birth and
        /// gender are added to the request only when supplied.
        /// </summary>
        public UserUpdateProfileResult UpdateProfile(string accessToken, string mobileNumber, string emailAddress, Titles titleId, string firstName, 
                                                            string lastName, DateTime? dateOfBirth, AddressDto addressDto, int? genderId)
        {
            // The required fields are checked in the order mobile, email, email format, first
            // name, last name, and the first failure is the one reported.
            if (String.IsNullOrEmpty(mobileNumber))
                return new UserUpdateProfileResult(false, "Please enter your mobile number");

            if (String.IsNullOrEmpty(emailAddress))
                return new UserUpdateProfileResult(false, "Please enter your email address");

            // validate email address
            if (!ValidateFormData.EmailAddressIsValid(emailAddress))
                return new UserUpdateProfileResult(false, "Please enter a valid email address");

            if (String.IsNullOrEmpty(firstName))
                return new UserUpdateProfileResult(false, "Please enter your first name");

            if (String.IsNullOrEmpty(lastName))
                return new UserUpdateProfileResult(false, "Please enter your last name");

            var commService = new CommunicationService();
            var userModel = new UserDetails()
            {
                PhoneNumber = mobileNumber,
                Email = emailAddress,
                TitleId = (int)titleId,
                FirstName = firstName,
                LastName = lastName
            };

            // An address without a postcode is treated as no address and left off the request, and
            // a null addressDto is handled the same way.
            if (addressDto != null && !String.IsNullOrEmpty(addressDto.PostCode))
                userModel.Address = addressDto;

            if (dateOfBirth.HasValue)
            {
                // Any date in the year 1900 is treated as no date of birth and is not sent. Only
                // the year is compared, so every day of 1900 is dropped, not only the first of
                // January.
                if (dateOfBirth.Value.Year != new DateTime(1900, 1, 1).Year)
                    userModel.DateOfBirth = dateOfBirth.Value;
            }

            // A null gender keeps the model's default, and a supplied value is copied without any
            // range check.
            if (genderId.HasValue)
                userModel.GenderId = genderId;

			// The user is identified by the access token alone, because the request model carries
			// no user id.
			var result = commService.PostAsJsonAsync<ServiceResponse, UserDetails>(EndPoint.UpdateUser, userModel, accessToken);

            if (result is SuccessResponse)
                return new UserUpdateProfileResult(true, "Details updated successfully");
            else
            {
                var error = result as FailureResponse;
                return new UserUpdateProfileResult(false, Extensions.FormatServiceResultMessage("Edit profile error", error));
            }
        }

        /// <summary>
        /// Checks, in order, that the old password is present, the new password is present and well
        /// formed, the confirmation matches, and the new password differs from the old. It returns
        /// the first failing message before any call is made.
        /// </summary>
        public UserChangePasswordResult ChangePassword(string accessToken, string oldPassword, string newPassword, string confirmPassword)
        {
            if (String.IsNullOrEmpty(oldPassword))
                return new UserChangePasswordResult(false, "Please enter your old password");

            if (String.IsNullOrEmpty(newPassword))
                return new UserChangePasswordResult(false, "Please enter a new password");

            //check password validity
            // 1.19.0 introducing new password format validation checks
			var validatePassword = ValidateFormData.ValidatePasswordFormat(newPassword);
			// The format check runs before the match check, so a weak password reports the format
			// message even when the confirmation also differs.
			if (!String.IsNullOrEmpty(validatePassword))
				return new UserChangePasswordResult(false, validatePassword);

            // validate new password match
            if (String.Compare(newPassword, confirmPassword) != 0)
                return new UserChangePasswordResult(false, "New passwords do not match. Please re-enter the same password");

            // don't let user re-enter the same password
            if (String.Compare(newPassword, oldPassword) == 0)
                return new UserChangePasswordResult(false, "New password cannot be same as the old password. Please enter a new password");

            var commService = new CommunicationService();
			var actionModel = new LorvoNia.Common.DomainEntities.UserManagement.ChangePasswordBindingModel();
			actionModel.OldPassword = oldPassword;
			actionModel.NewPassword = newPassword;
			actionModel.ConfirmPassword = confirmPassword;
			
			// The old password is sent with the new one and its confirmation, and the access token
			// selects the account.
			var result = commService.PostAsync<ServiceResponse, LorvoNia.Common.DomainEntities.UserManagement.ChangePasswordBindingModel>(EndPoint.ChangePassword, actionModel, accessToken, false);
			
            if (result is SuccessResponse)
                return new UserChangePasswordResult(true, "Password changed successfully");
            else
            {
                var error = result as FailureResponse;
                return new UserChangePasswordResult(false, Extensions.FormatServiceResultMessage("Change password error", error));
            }
        }

        /// <summary>
        /// Fetches the user's settings list. On failure the settings are null, so the success flag
        /// must be checked before they are read.
        /// </summary>
        public UserGetPreferencesResult GetPreferences(string accessToken)
        {
            var commService = new CommunicationService();
            var result = commService.Get<UserSettingsList>(EndPoint.Preferences, null, null, accessToken);

            if (result is SuccessResponse)
            {
                var settings = result as UserSettingsList;
                return new UserGetPreferencesResult(true, "Got preferences", settings);
            }
            else
            {
                var error = result as FailureResponse;
                return new UserGetPreferencesResult(false, Extensions.FormatServiceResultMessage("Getting preferences error", error), null);
            }
        }

        /// <summary>
        /// Sends the settings request built by the caller unchanged, with no local validation.
        /// </summary>
        public UserUpdatePreferencesResult UpdatePreferences(string accessToken, AddUserSettingsRequest userSettings)
        {
            var commService = new CommunicationService();
            var result = commService.PostAsJsonAsync<ServiceResponse, AddUserSettingsRequest>(EndPoint.PreferencesAdd, userSettings, accessToken);

            if (result is SuccessResponse)
                return new UserUpdatePreferencesResult(true, "Preferences changed successfully");
            else
            {
                var error = result as FailureResponse;
                return new UserUpdatePreferencesResult(false, Extensions.FormatServiceResultMessage("Change preferences error", error));
            }
        }

        #endregion

        #region Update device token

        /// <summary>
        /// Registers this device's push token for the logged-in user as a single field; the token
        /// is not checked for null or empty here.
        /// </summary>
        public UserUpdateDeviceTokenResult UpdateDeviceToken(string accessToken, string deviceToken)
		{
			var commService = new CommunicationService();
            // build up the content dictionary for the post
            Dictionary<string, string> content = new Dictionary<string, string>();
            // The dictionary holds one entry keyed deviceToken. As with the other dictionary
            // bodies in this class, it is posted with true as the last PostAsync argument, while
            // model bodies use false.
            content.Add("deviceToken", deviceToken);
			var result = commService.PostAsync<ServiceResponse, Dictionary<string, string>>(EndPoint.PreferencesAddDeviceToken, content, accessToken, true);
			
			if (result is SuccessResponse)
				return new UserUpdateDeviceTokenResult(true, "Device token updated.");
			else
			{
				var error = result as FailureResponse;
				return new UserUpdateDeviceTokenResult(false, Extensions.FormatServiceResultMessage("Device token", error));
			}			
		}

		#endregion

		#region Customer queries

		/// <summary>
		/// Builds a support message from the form and posts it without an access token. The enquiry
		/// type, email and enquiry text are required, and the email must pass format validation;
		/// mobile number, vehicle registration and order reference are optional.
		/// </summary>
		public UserSubmitEnquiryResult SubmitEnquiry(string typeOfEnquiry, string emailAddress, string enquiryText, string mobileNumber, string vehicleRegistration, string orderReference)
		{
			if (String.IsNullOrEmpty(typeOfEnquiry))
				return new UserSubmitEnquiryResult(false, "Please specify the type of your enquiry");

			if (String.IsNullOrEmpty(emailAddress))
				return new UserSubmitEnquiryResult(false, "Please enter your email address");
			
			// validate email address
			if (!ValidateFormData.EmailAddressIsValid(emailAddress))
				return new UserSubmitEnquiryResult(false, "Please enter a valid email address");
			
			if (String.IsNullOrEmpty(enquiryText))
				return new UserSubmitEnquiryResult(false, "Please enter your enquiry details");
			
			// The body is HTML with line breaks between fields. Optional fields left empty read
			// "not supplied", so an enquiry with no mobile number shows "Mobile number : not
			// supplied". Field values are inserted as given.
			var body = String.Format("{0}<br /><br />Email address : {1}<br /><br />Mobile number : {2}<br /><br />Vehicle registration : {3}<br /><br />Order reference : {4}",
			                             enquiryText,
			                             String.IsNullOrEmpty(emailAddress) ? "not supplied" : emailAddress,
			                             String.IsNullOrEmpty(mobileNumber) ? "not supplied" : mobileNumber,
			                             String.IsNullOrEmpty(vehicleRegistration) ? "not supplied" : vehicleRegistration,
			                             String.IsNullOrEmpty(orderReference) ? "not supplied" : orderReference);
			
			var commService = new CommunicationService();
			var enquiryModel = new LorvoNia.Common.DomainEntities.UserManagement.CustomerQueryRequest() 
			{ 
				ContactEmail = emailAddress,
				Message = body,
				Subject = String.Format("{0} - {1}", "Riverside Bays", typeOfEnquiry)
			};
			
			// to the API, it doesn't matter whether the user is logged in or not, so pass in null for access token
			var result = commService.PostAsync<ServiceResponse, LorvoNia.Common.DomainEntities.UserManagement.CustomerQueryRequest>(EndPoint.CustomerQuery, enquiryModel, null, false);
			
			if (result is SuccessResponse)
				return new UserSubmitEnquiryResult(true, "Support enquiry submitted successfully");
			else
			{
				var error = result as FailureResponse;
				return new UserSubmitEnquiryResult(false, Extensions.FormatServiceResultMessage("Support query error", error));
			}
		}

		#endregion

		#region Load up user data
		
		/// <summary>
		/// Fetches the logged-in user's details and copies them onto the singleton profile store.
		/// AutoLogin relies on this result to decide whether the stored token still works. The
		/// refresh token parameter is not used here, and on failure the store is left unchanged.
		/// </summary>
		public UserLoadDetailsResult LoadUserDetails(string accessToken, string refreshToken)
		{
			var commService = new CommunicationService();
			var result = commService.Get<Lorvonia.Core.Models.UserInfo>(EndPoint.UserInfo, null, null, accessToken);

			if (result is SuccessResponse)
			{
				UserProfileStore userProfile = (UserProfileStore)Mvx.GetSingleton<IUserProfileStore>();

				var userInfo = result as Lorvonia.Core.Models.UserInfo;

                userProfile.UserId = userInfo.UserId;
				// A missing title id becomes -1 cast to Titles, which the enum keeps as a value
				// even if no member has that number.
				userProfile.Title = (Titles)(userInfo.TitleId.HasValue ? userInfo.TitleId.Value : -1); // could be saluation in future
				userProfile.MobileNumber = userInfo.PhoneNumber;
				userProfile.EmailAddress = userInfo.Email;
				userProfile.FirstName = userInfo.FirstName;
				userProfile.LastName = userInfo.LastName;
				userProfile.DateOfBirth = userInfo.DateOfBirth;
				userProfile.GenderId = userInfo.GenderId;
                userProfile.Address = userInfo.Address;

                // Terms acceptance is set locally on every successful load, not read from the
                // server response.
                userProfile.Preference_TermsAccepted = true;

				return new UserLoadDetailsResult(true, "");
			}
			else
			{
				var error = result as FailureResponse;
				return new UserLoadDetailsResult(false, Extensions.FormatServiceResultMessage("Load user details error", error));
			}
			
		}
		
		#endregion

		#region Load up user vehicles and payment cards
		
		/// <summary>
		/// Returns the user's active vehicles as the server's VehicleDetailsModel. On failure the
		/// model is null and the message holds the formatted error.
		/// </summary>
		public UserGetActiveVehiclesResult GetActiveVehicles(string accessToken)
		{
			CommunicationService commService = new CommunicationService();
			var result = commService.Get<VehicleDetailsModel>(EndPoint.VehicleActiveVehicles, null, null, accessToken);

			if (result is SuccessResponse) {
				var vehicles = result as VehicleDetailsModel;
				return new UserGetActiveVehiclesResult(true, "", vehicles);
			}
			else
			{
				var error = result as FailureResponse;
                return new UserGetActiveVehiclesResult(false, Extensions.FormatServiceResultMessage("Vehicles", error), null);
			}
		}

        /// <summary>
        /// Returns the user's active payment cards as a CardDetailsList, or null together with the
        /// formatted error on failure.
        /// </summary>
        public UserGetActivePaymentCardsResult GetActivePaymentCards(string accessToken)
		{
			CommunicationService commService = new CommunicationService();
			var result = commService.Get<CardDetailsList>(EndPoint.PaymentCardActiveCards, null, null, accessToken);

			if (result is SuccessResponse) {
				var paymentCards = result as CardDetailsList;
                return new UserGetActivePaymentCardsResult(true, "", paymentCards);
            }
			else
			{
				var error = result as FailureResponse;
                return new UserGetActivePaymentCardsResult(false, Extensions.FormatServiceResultMessage("Payment cards", error), null);
            }
		}

        
        #endregion

		#region Permits
			
		/// <summary>
		/// Adds the client id as an optional query parameter only when it is positive. For example,
		/// clientId 7 sends clientId=7, while 0 sends no clientId parameter at all.
		/// </summary>
		public UserGetActivePermitsResult GetActivePermits(string accessToken, int clientId)
		{
			CommunicationService commService = new CommunicationService();

            Dictionary<string, string> optionalParams = new Dictionary<string,string>();
            if (clientId > 0)
                optionalParams.Add("clientId", clientId.ToString());

            var result = commService.Get<UserPermitsModel>(EndPoint.UserPermitsActive, null, optionalParams, accessToken);

			if (result is SuccessResponse) {
				var userPermits = result as UserPermitsModel;
				return new UserGetActivePermitsResult(true, "", userPermits);
			}
			else
			{
				var error = result as FailureResponse;
                return new UserGetActivePermitsResult(false, Extensions.FormatServiceResultMessage("Permits", error), null);
			}
		}
		
		/// <summary>
		/// Requires a reference, password and name, then links the permit to the user. On success
		/// the result echoes these three inputs beside the new user permit id from the server;
		/// every failure returns -1 with null fields.
		/// </summary>
		public UserAddPermitResult AddPermit(string accessToken, string reference, string password, string name, int clientId)
		{
			if (String.IsNullOrEmpty(reference))
				return new UserAddPermitResult(false, "Please provide a permit reference", -1, null, null, null);

            if (String.IsNullOrEmpty(password))
                return new UserAddPermitResult(false, "Please provide a permit password", -1, null, null, null);

            if (String.IsNullOrEmpty(name))
                return new UserAddPermitResult(false, "Please provide a permit name", -1, null, null, null);

            var commService = new CommunicationService();
            // Unlike GetActivePermits and SignUp, this request sends the client id even when it is
            // zero or negative.
            var userPermit = new LorvoNia.Common.DomainEntities.Permit.UserPermit 
            { 
                Name = name,
                Password = password,
                Reference = reference,
                ClientId = clientId,
            };

			var result = commService.PostAsync<AddPermitResult, LorvoNia.Common.DomainEntities.Permit.UserPermit>(EndPoint.UserPermitsAdd, userPermit, accessToken, false);
			
            if (result is SuccessResponse)
            {
                var response = result as AddPermitResult;
                return new UserAddPermitResult(true, "Permit added successfully", response.UserPermitId, reference, password, name);
            }
			else
			{
				var error = result as FailureResponse;
                return new UserAddPermitResult(false, Extensions.FormatServiceResultMessage("Add permit error", error), -1, null, null, null);
			}
		}
		
		/// <summary>
		/// Archives a permit by id. If the requested parking session was using that permit, its
		/// permit id is reset to -1 so the session no longer points at the archived permit.
		/// </summary>
		public UserArchivePermitResult ArchivePermit(string accessToken, int userPermitId)
		{
			CommunicationService commService = new CommunicationService();
			
			// build up the content dictionary for the post - this is the userPermitId to archive
			Dictionary<string, string> content = new Dictionary<string, string>();
			// The id is sent as its decimal string; for example, permit 15 becomes
			// userPermitId=15.
			content.Add("userPermitId", userPermitId.ToString());
			var result = commService.PostAsync<ArchivePermitResult, Dictionary<string, string>>(EndPoint.UserPermitsArchive, content, accessToken, true);
            
            if (result is SuccessResponse)
            {
                UserProfileStore userProfile = (UserProfileStore)Mvx.GetSingleton<IUserProfileStore>();
                // Session details must be present in the store here, because they are read without
                // a null check.
                if (userProfile.RequestedParkingSessionDetails.PermitId == userPermitId)
                    userProfile.RequestedParkingSessionDetails.PermitId = -1;

                return new UserArchivePermitResult(true, "Permit deleted successfully.");
            }
			else
			{
				var error = result as FailureResponse;
                return new UserArchivePermitResult(false, Extensions.FormatServiceResultMessage("Permit deletion", error));
			}
		}

        #endregion

        #region Add, archive or default vehicles

        /// <summary>
        /// Checks that the registration mark is non-empty and alphanumeric, then adds it,
        /// optionally as the default vehicle. On success it returns the make, model and colour from
        /// the server's response together with the new vehicle id.
        /// </summary>
        public UserAddVehicleResult AddVehicle(string accessToken, string vrm, bool isDefault)
		{
			if (String.IsNullOrEmpty(vrm))
				return new UserAddVehicleResult(false, "Please provide a vehicle registration", null, null, null, -1);

            // AlphaNumericIsValid only tests the value; the request carries the caller's vrm
            // unchanged.
            if (!ValidateFormData.AlphaNumericIsValid(vrm))
            {
                return new UserAddVehicleResult(false, "Please provide a valid registration", null, null, null, -1);
            }

			var commService = new CommunicationService();
			var addVehicle = new LorvoNia.Common.DomainEntities.UserManagement.AddVehicle() { Vrm = vrm, IsDefault = isDefault };
			
			
			var result = commService.PostAsync<LorvoNia.Common.DomainEntities.UserManagement.VehicleDetails, LorvoNia.Common.DomainEntities.UserManagement.AddVehicle>(EndPoint.VehicleAdd, addVehicle, accessToken, false);

			if (result is SuccessResponse)
			{
                var vehicleDetails = result as LorvoNia.Common.DomainEntities.UserManagement.VehicleDetails;
                return new UserAddVehicleResult(true, "Vehicle added successfully", vehicleDetails.Make, vehicleDetails.Model, vehicleDetails.Colour, vehicleDetails.VehicleId);
			}
			else
			{
				var error = result as FailureResponse;
                return new UserAddVehicleResult(false, Extensions.FormatServiceResultMessage("Add vehicle error", error), null, null, null, -1);
			}
		}
		
		/// <summary>
		/// Archives a vehicle by id and clears it from the requested parking session when that
		/// session had it selected. It returns the ExtRef from the server's response, or -1 on
		/// failure.
		/// </summary>
		public UserArchiveVehicleResult ArchiveVehicle(string accessToken, long vehicleId)
		{
			var commService = new CommunicationService();
			
			// build up the content dictionary for the post
			Dictionary<string, string> content = new Dictionary<string, string>();
			content.Add("vehicleId", vehicleId.ToString());
			var result = commService.PostAsync<ConcisedVehicleDetails, Dictionary<string, string>>(EndPoint.VehicleArchive, content, accessToken, true);
			
			if (result is SuccessResponse)
			{
                UserProfileStore userProfile = (UserProfileStore)Mvx.GetSingleton<IUserProfileStore>();
                if (userProfile.RequestedParkingSessionDetails.VehicleId == vehicleId)
                    userProfile.RequestedParkingSessionDetails.VehicleId = -1;

                var vehicleDetails = result as ConcisedVehicleDetails;
                return new UserArchiveVehicleResult(true, "Vehicle deleted successfully.", vehicleDetails.ExtRef);
			}
			else
			{
				var error = result as FailureResponse;
                return new UserArchiveVehicleResult(false, Extensions.FormatServiceResultMessage("Vehicle deletion", error), -1);
			}			
		}

		/// <summary>
		/// Asks the server to make one vehicle the primary vehicle. The response body is not read,
		/// and the profile store is not updated here.
		/// </summary>
		public UserSetDefaultVehicleResult SetDefaultVehicle(string accessToken, long vehicleId)
		{
			var commService = new CommunicationService();

			// build up the content dictionary for the post
			Dictionary<string, string> content = new Dictionary<string, string>();
			content.Add("vehicleId", vehicleId.ToString());
			var result = commService.PostAsync<ServiceResponse, Dictionary<string, string>>(EndPoint.VehicleSetDefault, content, accessToken, true);
			
			if (result is SuccessResponse) {
				return new UserSetDefaultVehicleResult(true, "Primary vehicle set successfully.");
            }
			else
			{
				var error = result as FailureResponse;
                return new UserSetDefaultVehicleResult(false, Extensions.FormatServiceResultMessage("Vehicle default", error));
			}
		}
		#endregion
		
		#region Add, archive or default payment cards

        /// <summary>
        /// Stores an already tokenised card for the user. The card number is masked again through
        /// ValidateFormData, the expiry becomes day 1 of the given month and year, and the card is
        /// always sent as the default. Success returns the server's card id, and failure returns
        /// -1.
        /// </summary>
        public UserAddPaymentCardResult AddPaymentCard(string accessToken, string maskedCardNumber, int expiryMonth, int expiryYear,
                                            string cardHash, string cardRefernce, string cardScheme, bool isDebit, string firstStoreCardEaseReference)
		{
			var commService = new CommunicationService();
            var tokenizedCardDetails = new TokenizedCardDetails();
            tokenizedCardDetails.MaskedCardNumber = ValidateFormData.MaskCardNumber(maskedCardNumber);
            // DateTime throws ArgumentOutOfRangeException for a month outside 1 to 12 or a year it
            // cannot represent. Nothing here catches that, so such input ends the call with an
            // exception instead of a failed result.
            tokenizedCardDetails.ExpiryDate = new DateTime(expiryYear, expiryMonth, 1);
            tokenizedCardDetails.CardHash = cardHash;
            tokenizedCardDetails.CardReference = cardRefernce;
			//optional setting
			tokenizedCardDetails.IsDefault = true;
            tokenizedCardDetails.CardType = cardScheme;
            tokenizedCardDetails.IsDebit = isDebit;
            tokenizedCardDetails.FirstStoreCardEaseReference = firstStoreCardEaseReference;

			var result = commService.PostAsync<LorvoNia.Common.DomainEntities.PaymentService.CardDetails, TokenizedCardDetails>(EndPoint.PaymentCardAdd, tokenizedCardDetails, accessToken, false);
			
			if (result is SuccessResponse)
			{
                var cardDetails = result as LorvoNia.Common.DomainEntities.PaymentService.CardDetails;
                return new UserAddPaymentCardResult(true, "Payment card added successfully. Note, you will see a 1 penny verification check on your bank statement, this will not be charged.", cardDetails.CardId);
			}
			else
			{
				var error = result as FailureResponse;
                return new UserAddPaymentCardResult(false, Extensions.FormatServiceResultMessage("Add payment card error", error), -1);
			}
		}
		
		/// <summary>
		/// Archives a payment card by id, clears it from the requested parking session when it is
		/// selected there, and returns the card id from the server's response, or -1 on failure.
		/// </summary>
		public UserArchivePaymentCardResult ArchivePaymentCard(string accessToken, long paymentCardId)
		{
			var commService = new CommunicationService();
			
			// build up the content dictionary for the post
			Dictionary<string, string> content = new Dictionary<string, string>();
			content.Add("cardId", paymentCardId.ToString());
			var result = commService.PostAsync<LorvoNia.Common.DomainEntities.PaymentService.CardDetails, Dictionary<string, string>>(EndPoint.PaymentCardArchive, content, accessToken, true);
			
			if (result is SuccessResponse)
			{
                UserProfileStore userProfile = (UserProfileStore)Mvx.GetSingleton<IUserProfileStore>();
                // For example, if the session holds PaymentCardId 42 and card 42 is archived, the
                // session's card becomes -1; archiving card 43 leaves it at 42.
                if (userProfile.RequestedParkingSessionDetails.PaymentCardId == paymentCardId)
                    userProfile.RequestedParkingSessionDetails.PaymentCardId = -1;

                var paymentCardDetails = result as LorvoNia.Common.DomainEntities.PaymentService.CardDetails;
                return new UserArchivePaymentCardResult(true, "Payment card deleted successfully.", paymentCardDetails.CardId);
            }
			else
			{
				var error = result as FailureResponse;
                return new UserArchivePaymentCardResult(false, Extensions.FormatServiceResultMessage("Payment card deletion", error), -1);
			}			
		}
		
		/// <summary>
		/// Asks the server to make the given card the primary card. The CardDetails response is
		/// requested but not read, and no local state changes.
		/// </summary>
		public UserSetDefaultPaymentCardResult SetDefaultPaymentCard(string accessToken, long paymentCardId)
		{
			var commService = new CommunicationService();

			// build up the content dictionary for the post
			Dictionary<string, string> content = new Dictionary<string, string>();
			content.Add("cardId", paymentCardId.ToString());
			var result = commService.PostAsync<LorvoNia.Common.DomainEntities.PaymentService.CardDetails, Dictionary<string, string>>(EndPoint.PaymentCardSetDefault, content, accessToken, true);
			
			if (result is SuccessResponse) {
				return new UserSetDefaultPaymentCardResult(true, "primary payment card set successfully");
            }
			else
			{
				var error = result as FailureResponse;
                return new UserSetDefaultPaymentCardResult(false, Extensions.FormatServiceResultMessage("Payment card deletion", error));
			}
		}
		
		#endregion

        #region Notes

        /// <summary>
        /// Posts a note as five string fields, with the numeric ids converted by ToString. The note
        /// type id and the reference record id tie the note to a record.
        /// </summary>
        public UserAddNoteResult AddNote(string accessToken, string shortNote, string longNote, int noteTypeId, long referenceRecordId, long createdUserId)
        {
            var commService = new CommunicationService();

            Dictionary<string, string> content = new Dictionary<string, string>();
            content.Add("ShortNote", shortNote);
            content.Add("LongNote", longNote);
            content.Add("NoteTypeId", noteTypeId.ToString());
            content.Add("ReferenceRecordId", referenceRecordId.ToString());
            content.Add("CreatedUserId", createdUserId.ToString());
            var result = commService.PostAsync<string, Dictionary<string, string>>(EndPoint.Notes, content, accessToken, true);

            if (result is SuccessResponse)
                return new UserAddNoteResult(true, "Note added successfully.");
            else
            {
                var error = result as FailureResponse;
                return new UserAddNoteResult(false, Extensions.FormatServiceResultMessage("Note add", error));
            }
        }

        /// <summary>
        /// Reads notes for a record. The type, record id, lastRow and pageSize are passed as query
        /// strings, so noteTypeId 3, lastRow 0 and pageSize 20 become noteTypeId=3, lastRow=0 and
        /// pageSize=20; the paging itself is left to the server.
        /// </summary>
        public UserGetNotesResult GetNotes(string accessToken, int noteTypeId, long referenceRecordId, int lastRow, int pageSize)
        {
            CommunicationService commService = new CommunicationService();

            Dictionary<string, string> optionalParams = new Dictionary<string, string>();
            optionalParams.Add("noteTypeId", noteTypeId.ToString());
            optionalParams.Add("lastRow", lastRow.ToString());
            optionalParams.Add("pageSize", pageSize.ToString());
            optionalParams.Add("referecenRecordId", referenceRecordId.ToString());

            // Reading and adding notes share the Notes endpoint and are told apart by Get versus
            // PostAsync.
            var result = commService.Get<LorvoNia.Common.DomainEntities.Notes>(EndPoint.Notes, null, optionalParams, accessToken);

            if (result is SuccessResponse)
            {
                var notes = result as LorvoNia.Common.DomainEntities.Notes;
                return new UserGetNotesResult(true, "", notes);
            }
            else
            {
                var error = result as FailureResponse;
                return new UserGetNotesResult(false, Extensions.FormatServiceResultMessage("Get notes", error), null);
            }
        }

        #endregion
    }
}
