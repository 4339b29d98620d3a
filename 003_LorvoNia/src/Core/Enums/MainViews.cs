/*
 * Numbers every screen that IPresenter.LaunchView can open, from 0 to 37 with no gaps. Undefined,
 * at -1, is LaunchView's default callingView, so -1 there means no calling screen was given.
 */
namespace Lorvonia.Core.Enums
{
    public enum MainViews
    {
        Undefined = -1,
        /// <summary>
        /// Zero is Login, so a MainViews field that is never assigned reads as Login, not
        /// Undefined.
        /// </summary>
        Login = 0,
        SignUp = 1,
        PaymentCards = 2,
        Vehicles = 3,
        Preferences = 4,
        Support = 5,
        ForgotPassword = 6,
        ChangePassword = 7,
        EditProfile = 8,
        EditDetailedProfile = 9,
        LorvoniaParking = 10,
        FindParking = 11,
        CreateParking = 12,
        AboutLorvonia = 13,
        SignOut = 14,
        FAQ = 15,
        AppVersion = 16,
        Offers = 17,
        Initialise = 18,
        VisitorVouchers = 19,
        PermitsList = 20,
        LocationDetails = 21,
        LocationSearch = 22,
        DalroLiaHome = 23,
        CovisureNewTest = 24,
        DalroLiaTestDetails = 25,
        DalroLiaTracking = 26,
        DalroLiaTrackingDetails = 27,
        GenericWeb = 28,
        MapSearch = 29,
        SofiaTestNewTest = 30,
        ParkingPass = 31,
        DalroLiaNewVaccination = 32,
        DalroLiaVaccinations = 33,
        LyraTestNewTest = 34,
        DalroLiaChooseTest = 35,
        DeleteAccount = 36,
        NationalTrustMembership = 37
    }
}
