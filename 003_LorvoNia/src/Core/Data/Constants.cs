using Lorvonia.Core.Enums;

namespace Lorvonia.Core.Data
{
    /// <summary>
    /// Feature switches, service addresses and values shared by the app. The DEFAULT_ entries are
    /// fallback values, and several unprefixed entries differ from them, for example
    /// Client_ApplePay_Enabled is true while its default is false.
    /// </summary>
    public class Constants
    {
		public const bool iPhoneShowAds = true;

		public const string httpClient_ClientId = "1";
		public const string httpClient_ConsumerKey = "YOUR_CONSUMER_KEY";

        // Common numbers 
        public const int Undefined = -1;

        // Custom page types
        public const int CreateParking_AddVehicle = -2;
        /// <summary>
        /// Negative ids mark special selection entries, such as "add vehicle", in lists that
        /// otherwise hold real item ids. They must stay distinct from each other and from Undefined
        /// (-1), and must not clash with any real id.
        /// </summary>
        public const int CreateParking_AddPaymentCard = -3;
        public const int CreateParking_ApplePay = -4;
        public const int CreateParking_AndroidPay = -5;
		/// <summary>
		/// These values form one sequence from -2 to -9. A new special entry should take the next
		/// unused negative value.
		/// </summary>
		public const int Visitors_AddPermit = -6;
		public const int CreateParking_NativeDevicePayment = -7;
		public const int CreateParking_ParkingPassActive = -8;
		public const int CreateParking_ParkingPassNone = -9;

		// all instances of the app using the same franchise instance data ?
		public const  bool DEFAULT_IsSharedLorvoniaInstance = true;

		// Password format regex, 6 to 20 characters with at least one digit, one lower and one upper case letter
		public const string PasswordFormatRegEx = @"(?=.*\d)(?=.*[a-z])(?=.*[A-Z]).{6,20}";

		// WebAPI endpoint to send URL for reset password
		public const string URL_DEFAULT_ResetPassword = "https://my.parkingapp.example/Authentication/ResetPassword";

		// Default offers URL
		public const string URL_DEFAULT_Offers = "https://mobile.parkingapp.example/app/offers/default.htm";

		// Default full FAQ
		public const string URL_DEFAULT_FullFAQ = "https://mobile.parkingapp.example/app/faq/default.htm";

		// Default full About page 
		public const string URL_DEFAULT_FullAboutLorvonia = "https://mobile.parkingapp.example/app/aboutLorvonia/default.htm";

        // Default full terms
		public const string URL_DEFAULT_Terms = "https://mobile.parkingapp.example/app/terms/default.htm";

	    // Default app reinstall download links
		public const string URL_DEFAULT_Android_DownloadLink = "https://mobile.parkingapp.example/app/downloads/android.htm";
		/// <summary>
		/// These fall back to the same pages as URL_Android_DownloadLink and
		/// URL_iPhone_DownloadLink.
		/// </summary>
		public const string URL_DEFAULT_iPhone_DownloadLink = "https://mobile.parkingapp.example/app/downloads/iphone.htm";

		// Default parking pass URL's
		public const string URL_DEFAULT_FullAboutParkingPass = "https://mobile.parkingapp.example/app/parkingpass/obdavan.htm";
		public const string URL_DEFAULT_FullAboutParkingPassTerms = "https://mobile.parkingapp.example/app/parkingpass/obdavanterms.htm";

		// Default and backup background images
		public const string DEFAULT_background1 = "";
		public const string DEFAULT_background2 = "";

        // Apple and Google native wallet options - disabled by default
		public const bool DEFAULT_Client_ApplePay_Enabled = false;
		public const bool DEFAULT_Client_GooglePay_Enabled = false;
		public const bool DEFAULT_DisplayCharityPaymentOption = false;

		public const bool DEFAULT_VehiclesRequried = true;
		public const bool DEFAULT_PaymentCardRequried = true;

		public const bool DEFAULT_BasicSupportRequried = false;
		public const bool DEFAULT_IsHealthApp = false;

		public const bool DEFAULT_ParkingPassRequried = false;

		/// <summary>
		/// A hex RGB value with no leading #.
		/// </summary>
		public const string DEFAULT_backgroundcolour = "C0C0C0";

		// For HTTP calls to the Storage API
		public const string URL_StorageAPI = "http://api.parkingapp.example/StorageService/";

		// API for Ekashu card processing
		public const string URL_Ekashu = "https://live.ekashu.com";

		// Base URL for core API's
		public const string URL_LorvoniaAPI = "https://api.parkingapp.example/core/";

		// Port for Zaltavex payment gateway on LCP terminals 
		public const int ZaltaVex_Port = 45000;

		// Supplied by Zaltavex
		public const string ZaltaVex_Password = "xxx";

		/// <summary>
		/// PaymentCards_MainInstructionsEkashu is the card screen text written for this payment
		/// path.
		/// </summary>
		public const bool PaymentCards_EkashuEnabled = true;

		// URL for Ekashu card verification before deferred due to TACS
		public const string URL_PaymentCards_ValidatePage = "https://mobile.parkingapp.example/CardValidate?ekashu_card_first_name={0}&ekashu_card_last_name={1}&ekashu_seller_id={2}&ekashu_seller_key={3}&ekashu_url={4}&hashKey={5}";

		public const bool DEFAULT_SupportDarkMode = true;

		// Media Archive client Id as in Merchant WITH Minimal Configuration WS
		public const int ClientId = 4;

        // Generic parking pass designated product
		public const int PassProductId = 553;

		public const bool SpecialOffers = false;

		public const bool ParkingRequired = true;
		public const bool VisitorsRequried = false;
		public const bool VehiclesRequried = true;
		public const bool PaymentCardRequried = true;
		public const bool BasicSupportRequried = false;
		public const bool SofiaTestRequried = false;
		public const bool SymetiaTestRequried = false;
		public const bool IsHealthApp = false;

		public const bool ParkingPassRequired = true;

		/// <summary>
		/// These two are strings holding "True", not bools, so a caller has to compare or parse the
		/// text.
		/// </summary>
		public const string SMSConfirmationRequired = "True";
		public const string SMSReminderRequried = "True";

		public const bool BannerEnabled = false;

		// WebAPI endpoint to send URL for reset password
		public const string URL_ResetPassword = "https://my.parkingapp.example/Authentication/ResetPassword";

		public const string URL_Welcome = "";
		// Local welcome pages to match individual app instance needs 
		public const string Local_Welcome = "";

		/// <summary>
		/// The clientid in the query matches ClientId (4) and must be changed along with it.
		/// </summary>
		public const string URL_Offers = "https://mobile.parkingapp.example/Offers?clientid=4";

		public const string URL_FullFAQ = "https://mobile.parkingapp.example/app/faq/default.htm";
		public const string URL_FullAboutLorvonia = "https://mobile.parkingapp.example/app/about/obdavan.htm";
		public const string URL_Terms = "https://mobile.parkingapp.example/app/terms/default.htm";

		// App Store enabled, app reinstall download links
		public const string URL_Android_DownloadLink = "https://mobile.parkingapp.example/app/downloads/android.htm";
		public const string URL_iPhone_DownloadLink = "https://mobile.parkingapp.example/app/downloads/iphone.htm";

		/// <summary>
		/// These map each consent checkbox to the user setting it is stored under.
		/// </summary>
		public const UserSettingTypes UserSetting_AcceptTerms = UserSettingTypes.Lorvonia_user_terms_accepted;
		public const UserSettingTypes UserSetting_OptinContact = UserSettingTypes.Optin_for_Lorvonia_contact_for_Lorvonia_services;
		public const UserSettingTypes UserSetting_OptinShare = UserSettingTypes.Optin_for_Lorvonia_to_share_data_with_partners;
		public const UserSettingTypes UserSetting_OptinCharity = UserSettingTypes.Optin_for_charity_payment;

		public const bool IsSharedLorvoniaInstance = true;

		public const string backgroundi = "backsosi";
		public const string background1 = "";
		public const string background2 = "";

		public const bool Client_ApplePay_Enabled = true;
		public const bool Client_GooglePay_Enabled = false;
		public const bool DisplayCharityPaymentOption = false;

		// Default parking pass URL's
		public const string URL_FullAboutParkingPass = "https://mobile.parkingapp.example/app/parkingpass/obdavan.htm";
		public const string URL_FullAboutParkingPassTerms = "https://mobile.parkingapp.example/app/parkingpass/obdavanterms.htm";

        public const bool DarkModeSupported = false;
	}
}
