/*
 * Holds the app's user-facing text as compile-time string constants, grouped by screen or feature:
 * startup progress and errors, login and sign-up, support, terms, preferences, parking bookings,
 * visitor permits, test-result and tracking screens, profiles, payment cards, vehicles and passes.
 * Most entries are fixed labels, buttons or messages. Others are composite format strings with {n}
 * placeholders that callers fill through string.Format-style formatting. A further set holds page
 * addresses paired with result titles. Every value is a literal, so no member depends on another
 * and there is no shared state or call order.
 */
using System;
using Newtonsoft.Json;

namespace Lorvonia.Core.Data
{
    /// <summary>
    /// Because every member is a const, its value is copied into each caller at compile time. After
    /// changing a string, any assembly that reads it must be rebuilt, or it keeps showing the old
    /// text. Values can't be swapped per culture or at runtime from here.
    /// </summary>
    public class Strings
    {		
		/// <summary>
		/// Has the same text as Preferences_Instructions_2. The same holds for
		/// Login_LoginInstructions_default and Login_LoginInstructions. Editing one of a pair
		/// leaves the other unchanged, so the copies can drift apart.
		/// </summary>
		public const string Preferences_Instructions_2_default = "Note, booking confirmation messages are compulsary at some locations and the cost is specific to the car park operator, please check signage for details.";
		public const string Login_LoginInstructions_default = "Login with your mobile number or email address.";
		public const string SpecialOffers_default = "Special offers";
		/// <summary>
		/// ApplicationName and ApplicationNameShort currently hold identical text. A shorter value
		/// can go into the short form without affecting the full name.
		/// </summary>
		public const string ApplicationName = "Obdavan Parking";
		public const string ApplicationNameShort = "Obdavan Parking";
		public const string Preferences_Instructions_2 = "Note, booking confirmation messages are compulsary at some locations and the cost is specific to the car park operator, please check signage for details.";
		public const string Login_LoginInstructions = "Login with your mobile number or email address.";
		public const string Offers = "Special offers";
		public const string ParkingPass_default = "Obdavan Pass";
		public const string Initialise = "Initialise";
		public const string Initialise_LoadingConfiguration = "Loading configuration ...";
		public const string Initialise_LoadingLocations = "Loading locations ...";
		public const string Initialise_LoadingOccupancy = "Loading occupancy ...";
		public const string Initialise_LoadingUserData = "Loading user data ...";
		/// <summary>
		/// The Initialise_* messages come in pairs of a progress text ending in " ..." and an error
		/// text. Each error text ends in the same request to get in touch, so a change of wording
		/// should touch each of them.
		/// </summary>
		public const string Initialise_AutoLoginError = "Automatic login failed.";
		public const string Initialise_LoadingUserDataError = "Loading user data error. Please contact us if this problem persists.";
		/// <summary>
		/// The four configuration error texts differ only in the stage they name: details, app
		/// service, merchant, or none. This lets the message show which step of configuration
		/// loading failed.
		/// </summary>
		public const string Initialise_LoadinConfigurationError_GetConfig = "Loading configuration details error. Please contact us if this problem persists.";
		public const string Initialise_LoadinConfigurationError_AppService = "Loading configuration app service error. Please contact us if this problem persists.";
		public const string Initialise_LoadinConfigurationError_GetMerchant = "Loading configuration merchant error. Please contact us if this problem persists.";
		public const string Initialise_LoadinConfigurationError = "Loading configuration error. Please contact us if this problem persists.";
		public const string Initialise_LoadingCheckVersion = "Loading version error. Please contact us if this problem persists.";
		public const string Initialise_LoadingLocationsError = "Loading locations error. Please contact us if this problem persists.";
		public const string Initialise_LoadingOccupancyError = "Loading occupancy error. Please contact us if this problem persists.";
		public const string InitialisationError = "Initialisation error";
		public const string MobileNumber = "Mobile number";
		public const string EmailAddress = "Email address";
		public const string Password = "Password";
		public const string RepeatPassword = "Repeat Password";
		public const string UsernamePlaceHolder = "Mobile number or email address";
		public const string PasswordPlaceHolder = "Password";
		public const string Country = "Select your country";
		public const string FirstName = "First name";
		public const string LastName = "Last name";
		public const string UpdateDetails = "Update details";
		public const string Update = "Update";
		public const string OldPassword = "Old password";
		public const string NewPassword = "New password";
		public const string RepeatNewPassword = "Repeat new password";
		public const string DeleteAccount = "Delete account";
		public const string SignOut = "Sign out";
		public const string Registration = "Registration";
		public const string MakeDefault = "Make primary";
		public const string Delete = "Delete";
		public const string Ok = "OK";
		public const string Cancel = "Cancel";
		public const string Close = "Close";
		public const string Retry = "Retry";
		/// <summary>
		/// Has no placeholder and no trailing full stop, so it is shown as a complete sentence on
		/// its own.
		/// </summary>
		public const string NoInternetConnection = "No internet connection found. Please check and try again";
		public const string Remove = "Remove";
		public const string not_applicable = "not applicable";
		public const string Active = "Active";
		public const string LoadingPleaseWait = "Loading ... Please wait";
		public const string VehicleRegistration = "Vehicle registration";
		public const string OrderReference = "Order reference";
		public const string Opensettings = "Open settings";

		// Version 
		public const string Version = "Applicaiton update";
		/// <summary>
		/// Pairs with Version_ForceInstructions. This text offers Version_Skip, while the forced
		/// text says the upgrade is required and mentions only the download.
		/// </summary>
		public const string Version_NewVersionInstructions = "There is a new version of the Obdavan Parking application available with feature updates and enhancements. Click below to download now, or skip for now.";
		public const string Version_ForceInstructions = "There is a new version of the Obdavan Parking application available with feature updates and enhancements. To proceed you must upgrade your application. Click below to download now.";
		public const string Version_Download = "Download";
		public const string Version_Skip = "Skip";

		// Login
		public const string Login = "Obdavan Parking Login";
		public const string Login_ForgottenLogin = "Forgot your login details?";
		public const string Login_LoginSocialMedia = "Login using your social media account";
		public const string Login_LoginWithLorvoniaDetails = "This app is operated on the LORVONIA platform. If you already have a LORVONIA account, there is no need to sign-up again, simply login with your LORVONIA details above.";
		public const string Login_SignUpInstructions = "Not registered? Click below.";
		public const string Login_SignUp = "Sign up for Obdavan Parking";
		public const string Login_LoginButton = "Login";

		// Forgot 
		public const string Forgot = "Forgot login details?";
		public const string Forgot_Instructions = "To reset your password, enter the mobile number or email address you used to register with our service.";
		public const string Forgot_ResetMyPassword = "Reset my password";
		public const string Forgot_NoMatching = "No matching account. Please check you have correctly entered your mobile number or email address.";
		/// <summary>
		/// The address passed as {0} sits on its own line, with a blank line above and below it
		/// from the \n\n pairs. Calling Format without an argument throws a FormatException.
		/// </summary>
		public const string Forgot_FoundSentEmail = "A password reset link has been sent to your email account\n\n{0}\n\nPlease check your email junk folder if you cannot find the email.";  // email address
		public const string Forgot_FoundSentSMS = "A password reset link has been sent by text-message to your mobile {0}";  // mobile number

		// Sign up 
		public const string SignUp = "Sign up";
		public const string SignUp_Instructions = "Complete the form below to register for a new Obdavan Parking account.";
		public const string SignUp_Signup = "Sign up";
		public const string SignUp_SelectCountry = "Select Country";
		public const string SignUp_Terms = "View Obdavan Parking terms";

		// Support 
		public const string Support = "Support";
		public const string Support_Instructions = "If you cannot find an answer in our FAQ, submit an enquiry below with all relevant details to allow us to process your query efficiently.";
		public const string Support_SubmitEnquiry = "Submit enquiry";
		public const string Support_SelectCategory = "Select type of enquiry";
		public const string Support_FAQInstructions = "Use our FAQ for common support queries";
		public const string Support_FAQButton = "Frequenty Asked Questions";
		public const string Support_EnquiryDetails = "Enquiry details";
		public const string Support_EmailAddressMandatory = "Email address - mandatory";

		// Terms 
		public const string Terms = "Obdavan Parking terms";
		public const string Terms_TermsAccepted = "I accept the terms and conditions and privacy policy below";
		public const string Terms_LorvoniaDataAccess = "I consent Obdavan Parking to send me details of related services";
		public const string Terms_LorvoniaDataShared = "I consent Obdavan Parking to share my details with its partners";
		public const string Terms_CloseTerms = "Done";
		public const string Terms_MustAccept = "You must accept the terms and conditions to use this application.";
		public const string Terms_CharityPaymentOptedIn = "Enable small charity payment on bookings";
		public const string Terms_IxrabexNotificationsRequired = "Notifications enabled for test reminders";

		// Change password 
		public const string ChangePassword = "Change password";
		public const string ChangePassword_Instructions = "Enter your current and new password details below";

		// Preferences 
		public const string Preferences = "Preferences";
		public const string Preferences_Instructions = "Edit your personal preferences. Note, booking confirmation messages are compulsary at some locations and the cost is specific to the car park operator, please check signage for details.";
		public const string Preferences_ParkingConfirmation = "Receive booking confirmation messages";
		public const string Preferences_ParkingTimeOutReminder = "Receive reminder messages before my parking expires";

		// FAQ 
		public const string FAQ = "FAQ";
		public const string FAQ_CloseFAQ = "Close FAQ";

		// About the application 
		public const string AboutLorvonia = "About Obdavan Parking";
		/// <summary>
		/// Ends in " : " with no placeholder, so the version number must be appended to it rather
		/// than formatted into it.
		/// </summary>
		public const string AboutAppVersion = "App version : ";

		// Visitors 
		public const string Visitors = "Visitors";
		public const string Visitors_Instructions = "Make a visitor booking. If you do not have any credit, purchase below.";
		public const string Visitors_CreditsInstructions = "Link your permit, select the credits you require and your payment card to order visitor credits.";
		public const string Visitors_SelectPermit = "Select permit";
		public const string Visitors_AddPermit = "Link and manage permits ...";
		public const string Visitors_AvailableCredit = "Available credit";
		public const string Visitors_PurchaseOptions = "Purchase options";
		public const string Visitors_MakeBooking = "Make booking";
		public const string Visitors_BuyCredits = "Buy credits";
		public const string Visitors_NewVisitorParking = "New visitor parking";
		public const string Visitors_NewVisitorParkingInstructions = "Book or purchase visitor parking";

		// Visitor credit purchase 
		public const string Visitors_MakingPurchasePleaseWait = "Making purchase ... Please wait";
		public const string Visitors_ConfirmCreditsPurchase = "Confirm credits purchase";
		/// <summary>
		/// Takes two arguments: {0} is the credit description, on its own line between blank lines,
		/// and {1} is the cost. The £ sign is literal. The custom "0.00" format always shows two
		/// decimals, so a cost of 7.5 prints "Cost : £7.50". The decimal separator follows the
		/// formatting culture.
		/// </summary>
		public const string Visitors_ClickOKtoBuyTheseCredits = "Click OK to buy these credits\n\n{0}\n\nCost : £{1:0.00}";

		// Visitor permits
		public const string Visitors_VisitorCredits = "Visitor Credits";
		public const string Visitors_VisitorBooking = "Visitor Booking";

		// Permits 
		public const string Permits = "Permits";
		public const string Permits_Instructions = "Enter your permit reference, pin and a friendly permit name find and link your permit to your account. You can remove a permit by selecting from the list below.";
		public const string Permits_FindPermit = "Find permit";
		public const string Permits_ClickOKtoRemove = "Click OK to remove";
		public const string Permits_EnterPermitReference = "Enter permit reference";
		public const string Permits_EnterPin = "Enter pin";
		public const string Permits_EnterFriendlyName = "Enter permit name. Eg residential";
		public const string Permits_PermitDetails = "Permit details";
		/// <summary>
		/// Takes two arguments, each on its own line under a blank line. For example, a permit
		/// reference and a friendly name give a two-line block beneath "Click OK to link this
		/// permit". Supplying only one argument throws a FormatException.
		/// </summary>
		public const string Permits_OKToLink = "Click OK to link this permit\n\n{0}\n{1}";
		public const string Permits_LinkingPermit = "Linking permit ... Please wait";
		public const string Permits_RemovingPermit = "Removing permit ... Please wait";
		public const string Permits_LoadingPermits = "Loading permits ... Please wait";
		public const string Permits_FindingPermit = "Finding permit ... Please wait";
		public const string Permits_EnterPermitAndPin = "Please enter a permit reference, pin and a friendly permit name";

		// Ixrabex 
		public const string Ixrabex_AppName_Results = "My tests";
		public const string Ixrabex_Instructions1 = "Click to record a new test result or click to update your tracking details.";
		public const string Ixrabex_Instructions2 = "Your previous test results are shown below.";
		public const string Ixrabex_RecordTest = "Record test";
		public const string Ixrabex_Vaccinations = "My vaccinations";
		public const string Ixrabex_Tracking = "My movements";
		public const string Ixrabex_ViewMap = "View map";
		public const string Ixrabex_ImmunityProfile = "Immunity profile";
		public const string Ixrabex_InvalidResultMessage = "Result saved successfully. As this test was invalid, you need to re-test to obtain a valid reading.";

		// Start Ixrabex new result values
		public const string Ixrabex_ScanBarCode = "Click to scan vaccination bar code";
		public const string Ixrabex_PhotoResult = "Click to take reference photo";
		public const string Ixrabex_ScanBarCode_PlaceHolder = "vaccination bar code";
		public const string Ixrabex_PhotoResult_PlaceHolder = "reference photo";
		// End Ixrabex new result values

		// Start New Ixrabex vaccination types
		public const string Ixrabex_RecordVaccination = "Record vaccination";
		public const string Ixrabex_NewVaccination_Instructions1 = "Enter your vaccination details and save below.";
		public const string Ixrabex_NewVaccination_SubmitVaccination = "Save vaccincation";
		public const string Ixrabex_Vaccincation_Recorded_URL = "https://mobile.parkingapp.example/app/dalrolia/vaccination_recorded.htm";

		public const string Ixrabex_Vaccincation_Instructions1 = "Click to record a new vaccination.";
		public const string Ixrabex_Vaccincation_Instructions2 = "Your previous vaccinations are shown below.";
		// End New Ixrabex vaccination types

		// Symetia 
		public const string SymetiaNewTest = "Record test";
		public const string SymetiaNewTest_Instructions1 = "Set the test result to verify and save below.";
		public const string SymetiaNewTest_Instructions2 = "";
		public const string SymetiaNewTest_Instructions3 = "Select a reason for taking this test and symptoms.";
		public const string SymetiaNewTest_Instructions4 = "Scan the kit barcode and take a photo of the result.";
		public const string SymetiaNewTest_VerifyResult = "Verify result";
		public const string SymetiaNewTest_SubmitResult = "Save result";
		public const string SymetiaNewTest_ScanBarCode = "Click to scan bar code of test kit";
		public const string SymetiaNewTest_PhotoResult = "Click to take photo of test result";

		// Symetia DalroLia results
		public const string Symetia_C = "C";
		public const string Symetia_IgG = "IgG";
		public const string Symetia_IgM = "IgM";
		public const string Symetia_PositiveResultIgG_Title = "Symetia Positive result IgG";
		public const string Symetia_PositiveResultIgM_Title = "Symetia Positive result IgM";
		public const string Symetia_PositiveResultIgGIgM_Title = "Symetia Positive result IgG IgM";
		public const string Symetia_NegativeResult_Title = "Symetia Negative result";
		public const string Symetia_InvalidResult_Title = "Symetia Invalid result";
		public const string Symetia_PositiveResultIgG_URL = "https://mobile.parkingapp.example/app/dalrolia/postive_result_igg.htm";
		public const string Symetia_PositiveResultIgM_URL = "https://mobile.parkingapp.example/app/dalrolia/postive_result_igm.htm";
		public const string Symetia_PositiveResultIgGIgM_URL = "https://mobile.parkingapp.example/app/dalrolia/postive_result_igg_igm.htm";
		public const string Symetia_NegativeResult_URL = "https://mobile.parkingapp.example/app/dalrolia/negative_result.htm";
		public const string Symetia_InvalidResult_URL = "https://mobile.parkingapp.example/app/dalrolia/invalid_result.htm";

		// Sofia Lyra
		public const string SofiaTestNewTest = "Record test";
		/// <summary>
		/// Mirrors the SymetiaNewTest_* group entry for entry, with matching keys. The one
		/// difference is that Instructions4 here asks only for a barcode scan, while the Symetia
		/// text also asks for a photo.
		/// </summary>
		public const string SofiaTestNewTest_Instructions1 = "Set the test result to verify and save below.";
		/// <summary>
		/// Left empty, like SymetiaNewTest_Instructions2.
		/// </summary>
		public const string SofiaTestNewTest_Instructions2 = "";
		public const string SofiaTestNewTest_Instructions3 = "Select a reason for taking this test and symptoms.";
		public const string SofiaTestNewTest_Instructions4 = "Scan the kit barcode.";
		public const string SofiaTestNewTest_VerifyResult = "Verify result";
		public const string SofiaTestNewTest_SubmitResult = "Save result";
		public const string SofiaTestNewTest_ScanBarCode = "Click to scan bar code of test kit";
		public const string SofiaTestNewTest_PhotoResult = "Click to take photo of test result";

		// Sofia DalroLia results
		public const string SofiaTest_PositiveResult_URL = "https://mobile.parkingapp.example/app/dalrolia/sofia_postive_result.htm";
		public const string SofiaTest_NegativeResult_URL = "https://mobile.parkingapp.example/app/dalrolia/sofia_negative_result.htm";
		public const string SofiaTest_InvalidResult_URL = "https://mobile.parkingapp.example/app/dalrolia/sofia_invalid_result.htm";
		public const string SofiaTest_PositiveResult_Title = "Sofia Positive result";
		public const string SofiaTest_NegativeResult_Title = "Sofia Negative result";
		public const string SofiaTest_InvalidResult_Title = "Sofia Invalid result";
		public const string SofiaTestNewTest_Reason = "Reason";
		public const string SofiaTestNewTest_Symptoms = "Symptoms";
		public const string SofiaTestNewTest_DoctorSurgeryOrHospital = "Clinic name";
		public const string SofiaTestNewTest_NameOfClinician = "Clinician name";

		// Lyra DalroLia results
		public const string LyraTest_PositiveResult_URL = "https://mobile.parkingapp.example/app/dalrolia/lyra_postive_result.htm";
		public const string LyraTest_NegativeResult_URL = "https://mobile.parkingapp.example/app/dalrolia/lyra_negative_result.htm";
		public const string LyraTest_InvalidResult_URL = "https://mobile.parkingapp.example/app/dalrolia/lyra_invalid_result.htm";
		public const string LyraTest_PositiveResult_Title = "Lyra Positive result";
		public const string LyraTest_NegativeResult_Title = "Lyra Negative result";
		public const string LyraTest_InvalidResult_Title = "Lyra Invalid result";

		// Ixrabex Tracking 
		public const string IxrabexTracking_AppName_Tracking = "{0} Tracking";
		public const string IxrabexTracking_Instructions1 = "If you have symptoms or have had tests returning a positive result, please record your details on the tracker below of locations visited in the last 14 days.";
		public const string IxrabexTracking_Instructions2 = "Your previous tracking is shown below.";
		public const string IxrabexTracking_SaveDetails = "Save details";
		public const string IxrabexTracking_SelectDate = "Date";
		public const string IxrabexTracking_SelectTime = "Time";
		public const string IxrabexTracking_PostcodePlace = "Postcode, place or area visited";
		/// <summary>
		/// Formats a date as a two-digit day and an abbreviated month name. The month name comes
		/// from the formatting culture, and no year or time is shown.
		/// </summary>
		public const string IxrabexTracking_DateFormat = "{0:dd MMM}";

		// Parking 
		public const string Parking = "Parking";
		public const string Parking_Instructions = "Create a new booking, or choose a previous from below for options for refund, receipts or to repeat";
		public const string Parking_CreateNewBooking = "New parking booking";

		public const string Parking_extend = "extend";
		public const string Parking_repeat = "repeat";
		public const string Parking_starts = "Starts";
		public const string Parking_started = "Started";
		public const string Parking_extended = "Extended";
		public const string Parking_expires = "Expires";
		public const string Parking_expired = "Expired";
		/// <summary>
		/// The three booking time strings differ only in how much of the date they carry. Today
		/// shows the time only; this year adds day and abbreviated month; future adds the
		/// four-digit year. With "h:mm tt" a time of 14:05 prints as "2:05 PM" under an English
		/// culture. The hour is not zero-padded, so 9:30 prints "9:30 AM".
		/// </summary>
		public const string Parking_TodayString = "Today at {0:h:mm tt}";
		/// <summary>
		/// Both placeholders use index 0, so one DateTime argument supplies the date and the time.
		/// </summary>
		public const string Parking_GenericThisYearString = "{0:dd MMM} at {0:h:mm tt}";
		public const string Parking_FutureString = "{0:dd MMM yyyy} at {0:h:mm tt}";
		public const string Parking_Cost = "Cost";
		public const string Parking_Vehicle = "Vehicle";
		public const string Parking_LocationServicesDisabled = "Location services disabled";
		public const string Parking_LocationServicesUnavailable = "Click here for list of locations";
		public const string Parking_LocationServicesUnavailablePopup = "We cannot list your nearest parking locations as location services are disabled for this application. Open settings to enable.";
		public const string Parking_CancelAndRefund = "Cancel and refund";
		public const string Parking_RequestRefund = "Request refund";
		public const string Parking_RequestReceipt = "Request receipt";
		public const string Parking_RequestReceiptEmailNotValid = "Your account does not have a valid email address, click Update to edit your details first.";
		/// <summary>
		/// {0} is the email address that gets the receipt. Only one argument is read, so extra
		/// arguments are ignored.
		/// </summary>
		public const string Parking_RequestReceiptClickOKtoReceive = "Click OK to have a receipt emailed to {0}";  // email 
		public const string Parking_RequestReceiptReceiptSuccessful = "Receipt successfully sent by email.";
		public const string Parking_RequestReceiptWait = "Sending receipt ... Please wait";
		public const string Parking_RepeatBooking = "Repeat booking";
		public const string Parking_ExtendBooking = "Extend booking";
		/// <summary>
		/// Ends in a blank line, so any text placed after it starts on a new paragraph.
		/// </summary>
		public const string Parking_AdvanceBookingWarning = "Please note, this is an advanced booking and does not guarantee a parking space and a refund will not be issued.\n\n";
		/// <summary>
		/// {0} comes first and is followed by \n\n. An argument that already ends in a blank line,
		/// like Parking_AdvanceBookingWarning, gives a larger gap before "Click OK". An empty
		/// argument leaves the text starting with two line breaks.
		/// </summary>
		public const string Parking_RequestRefundOKToRefund = "{0}\n\nClick OK to confirm you wish to cancel and obtain a refund for this booking.";  // please note warning
		/// <summary>
		/// Same layout as the refund confirmation above: {0} comes first, then a blank line, then
		/// the fixed text. The same empty and trailing-blank-line effects apply.
		/// </summary>
		public const string Parking_RequestRefundSubmitQuery = "{0}\n\nYou will be requested to provide details and reason for cancellation on the refund request form. Click OK to proceed.";  // please note warning
		public const string Parking_RequestRefundSuccessful = "Your booking has been cancelled and a refund has been issued back to your payment card.";
		public const string Parking_RequestRefundWait = "Refunding booking ... Please wait";
		public const string Parking_RequestRefundFailure = "There was a problem cancelling this booking. Please contact us for assistance.";
		/// <summary>
		/// The reference from {0} is followed by a blank line. The text ends with a trailing space,
		/// so anything typed after it is separated from "here.".
		/// </summary>
		public const string Parking_RequestRefundSupportText = "Ref : {0}\n\nPlease provide reason for refund request here. ";
		public const string Parking_REFUNDED = "REFUNDED";
		public const string Parking_options = "options ...";

		// Create parking 
		public const string CreateParking_MakeBookingTitle = "Make booking";
		public const string CreateParking_ParkingCostTitle = "Parking cost";
		public const string CreateParking_AddVehicle = "Add new vehicle ...";
		public const string CreateParking_AddPaymentCard = "Add new payment card ...";
		/// <summary>
		/// {0} names the device wallet option. Passing CreateParking_ApplePay gives "Add card or
		/// choose Apple Pay".
		/// </summary>
		public const string CreateParking_AddPaymentCardOrChooseNative = "Add card or choose {0}";
		public const string CreateParking_GetParkingCost = "Get parking cost";
		public const string CreateParking_ParkingPassNone = "Obtain Obdavan Pass ...";
		/// <summary>
		/// {0} is the number of pass hours. An argument of 3 ends the text with "- 3 hours
		/// available". The word "hours" is fixed, so an argument of 1 still reads "1 hours
		/// available".
		/// </summary>
		public const string CreateParking_ParkingPassUse = "Obdavan Pass - {0} hours available";
		public const string CreateParking_Selectbookingtype = "Select booking type";
		/// <summary>
		/// Unlike Parking_FutureString, the booking date shows only day, abbreviated month and
		/// four-digit year, with no time.
		/// </summary>
		public const string CreateParking_DateFormat = "{0:dd MMM yyyy}";
		/// <summary>
		/// Uses "hh", so the hour is zero-padded in 12-hour form: 09:30 prints "09:30 AM" here,
		/// while the parking strings above print "9:30 AM". Under an English culture, 14:05 prints
		/// "02:05 PM".
		/// </summary>
		public const string CreateParking_TimeFormat = "{0:hh:mm tt}";
		public const string CreateParking_Selectduration = "Select duration";
		public const string CreateParking_Selectvehicle = "Select vehicle";
		public const string CreateParking_Selectpaymentcard = "Select payment method";
		/// <summary>
		/// CreateParking_ApplePay and CreateParking_AndroidPay are also the names filled into
		/// CreateParking_AddPaymentCardOrChooseNative. Renaming them changes that sentence too.
		/// </summary>
		public const string CreateParking_ApplePay = "Apple Pay";
		public const string CreateParking_AndroidPay = "Android Pay";

        public const string LocationDetails = "Location details";
		public const string LocationDetails_OpenInMaps = "Open route in maps";

		// Map search 
		public const string MapSearch_Title = "Location details";
		public const string MapSearch_Instructions = "Please find your location and click confirm below when done.";
		public const string MapSearch_PlaceHolderSearch = "Postcode or place";
		public const string MapSearch_Search = "Search";
		public const string MapSearch_FindMe = "Find me";
		public const string MapSearch_ConfirmLocation = "Confirm location";
		public const string MapSearch_NoLocationSpecified = "Please find a location to confirm";
		public const string MapSearch_NoSearchResults = "No matching locations found, please click on map to select.";

		// Location search 
		public const string LocationSearch = "Location search";
		public const string LocationSearch_EnterLocationCode = "Code";
		public const string LocationSearch_EnterLocationName = "Location name";
		public const string LocationSearch_Instructions = "Search by location code or location name.";

		// Find parking 
		public const string FindParking = "Find parking";
		public const string FindParking_Instructions = "Enter a location code and click GO. If you do not know the code, select from the map or list below.";
		public const string FindParking_Go = "Go";
		public const string FindParking_FindMe = "Find me";
		public const string FindParking_LocationCodeHint = "Location code";
		public const string FindParking_YouAreHere = "You are here!";
		public const string FindParking_Pleaseprovidelocationcode = "Please provide a location code";

        public const string EditProfile = "Edit profile";
		/// <summary>
		/// Two versions of the profile prompt: one for when a country is chosen and one for when it
		/// isn't. Without a country, the user is asked to enter the mobile number in international
		/// form.
		/// </summary>
		public const string EditProfile_InstructionsWithCountry = "Edit your profile below";
        public const string EditProfile_InstructionsWithoutCountry = "Edit your profile below. Please ensure your mobile number is in international format. For example 447700900123";
		public const string EditProfile_SelectTitle = "Select title";
		public const string EditProfile_SelectCountry = "Select country";


		// Edit risk profile
		public const string EditRiskProfile = "Risk profile";
		public const string EditRiskProfile_Instructions = "Please complete your profile and location.";
		public const string EditRiskProfile_HouseNoName = "House No/Name";
		public const string EditRiskProfile_Postcode = "Postcode";
		public const string EditRiskProfile_FindAddress = "Find";
		public const string EditRiskProfile_SaveDetails = "Save details";
		public const string EditRiskProfile_NoAddress = "No address supplied.Please enter your house name/no and your postcode, and click the Find.";

        public const string EditRiskProfile_Height = "Height cm";
        public const string EditRiskProfile_Weight = "Weight kg";

		// Payment cards 
		public const string PaymentCards = "Payment cards";
		public const string PaymentCards_MainInstructions = "To add a new card, enter the details below or use the camera reader. To manage an existing card, click on a card from the list below";
		public const string PaymentCards_MainInstructionsEkashu = "To add a new payment card enter your name and click the button, or to manage an existing card, click on a card from the list below";
		public const string PaymentCards_CardNumber = "Card number";
		public const string PaymentCards_ExpiryMonth = "Expiry month";
		public const string PaymentCards_ExpiryYear = "Expiry year";
		public const string PaymentCards_SecurityCode = "Security code";
		public const string PaymentCards_AddPaymentCard = "Add payment card";
		public const string PaymentCards_FirstName = "First name";
		public const string PaymentCards_LastName = "Last name";

		// Vehicles 
		public const string Vehicles = "Vehicles";
		public const string Vehicles_MainInstructions = "To add a new vehicle, enter the details below. To manage an existing vehicle, click on a vehicle from the list below";
		public const string Vehicles_ExistingInstructions = "Click on an existing vehicle to set primary or to delete";
		public const string Vehicles_AddNewVehicle = "Add new vehicle";
		public const string Vehicles_Done = "Done";
		/// <summary>
		/// Unlike Vehicles_ClickOKtoAddVehicle, this text warns the user to recheck the
		/// registration before adding the vehicle.
		/// </summary>
		public const string Vehicles_CouldNotFindDetails = "Please ensure you have entered your vehicle registration correctly. Incorrect details can result in a parking fine.\n\nClick OK to add this vehicle to your account.";
		public const string Vehicles_ClickOKtoAddVehicle = "Please click OK to add this vehicle to your account.";
		public const string Vehicles_ClickOKtoDelete = "Please click OK confirm you want to delete this vehicle";

		// Card validation 
		public const string CardValidation_CardValidated = "Card validated";
		public const string CardValidation_CardValidationFailed = "Card validation failed. Please check your card details and try again.";

		// Parking Pass 
		public const string ParkingPass_AboutParkingPass = "About Obdavan Pass";
		public const string ParkingPass_InstructionNoPass = "You currently have no active pass. Please purchase below.";
		/// <summary>
		/// {0} is placed directly before "set", with no space between. The argument must carry its
		/// own trailing space: "not " gives "Your pass is not set for auto-renewal", while an empty
		/// string gives "Your pass is set for auto-renewal". The text ends with a colon, so the
		/// allowance details are meant to follow it.
		/// </summary>
		public const string ParkingPass_InstructionCurrentPassTitle = "Your pass is {0}set for auto-renewal on expiry. You can change this setting from the Preferences menu option.\n\nYour current pass allowance for today :";
		public const string ParkingPass_InstructionCurrentPass = "Expires : 05 Mar 2021 23:59:59\n\nZone 1 : 3 hours available\n\nZone 2 : 3 hours available\n\nZone 3 : 3 hours available\n";

		/// <summary>
		/// Holds the same wording as ParkingPass_InstructionMonths_1, _3 and _12 joined in order,
		/// followed by the payment-method sentence. Unlike ParkingPass_Instruction_PaymentMethod,
		/// that last sentence has no full stop or trailing line breaks. An edit to a part string is
		/// not carried into this combined copy.
		/// </summary>
		public const string ParkingPass_InstructionMonthsAndPaymentMethod = "By selecting 1 month option, you will be committing to a monthly recurring payment of 12 months.\n\nBy selecting 3 months option, you will be committing to recurring payments being processed every 3 months over 12 months.\n\nBy selecting 12 months option, you will be charged for the full 12 months in advance as a one-off payment.\n\nSelect number of months and payment method";
		/// <summary>
		/// Each months paragraph ends in a blank line, so the parts can be joined one after another
		/// with the payment-method line at the end.
		/// </summary>
		public const string ParkingPass_InstructionMonths_1 = "By selecting 1 month option, you will be committing to a monthly recurring payment of 12 months.\n\n";
		public const string ParkingPass_InstructionMonths_3 = "By selecting 3 months option, you will be committing to recurring payments being processed every 3 months over 12 months.\n\n";
		public const string ParkingPass_InstructionMonths_12 = "By selecting 12 months option, you will be charged for the full 12 months in advance as a one-off payment.\n\n";
		public const string ParkingPass_Instruction_PaymentMethod = "Select number of months and payment method.\n\n";
		public const string ParkingPass_ExpiryDate = "Expiry date";
		public const string ParkingPass_UnusedHoursToday = "Unused hours today";
		public const string ParkingPass_ViewPassTerms = "View Obdavan Pass terms";
		public const string ParkingPass_AcceptTerms = "I accept the terms and conditions";
		public const string ParkingPass_TermsAndConditions = "Terms and conditions";
		public const string ParkingPass_MustAccept = "You must accept the terms and conditions to purchase a pass.";
		public const string ParkingPass_GetParkingPassCost = "Get pass cost";

		// Terms 
		public const string ParkingPass_Terms_ObdavanPassAutorenewal = "Parking Pass auto renewal enabled";

		/// <summary>
		/// Has no placeholder and ends with a blank line, so text added after it starts as a new
		/// paragraph.
		/// </summary>
		public const string ParkingPass_ParkingCostCovered = "The parking cost is covered by your Obdavan Pass credit.\n\nDid you know, with your Obdavan Pass, you can move between locations within the same zone during an active parking session, allowing you to make full use of your entire parking period.\n\n";

    }
}
