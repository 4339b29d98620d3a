/*
 * Setting values fall into bands by leading digit, not by the order they are declared in. The
 * 1000s cover terms, SMS and charity. The 1100s are declared last but sit between 1008 and 2001.
 * The 2000s, 3000s and 4000s hold further opt-ins and questions. 1006 and 1007 have no member, so
 * casting either int yields an unnamed value.
 */
namespace Lorvonia.Core.Enums
{
    public enum UserSettingTypes
    {
        Lorvonia_user_terms_accepted = 1000,

        SMS_booking_timeout_required = 1001,
        SMS_booking_timeout_reminder_minutes = 1002,
        SMS_send_from_this_time = 1003,
        SMS_send_to_this_time = 1004,

        SMS_booking_confirmation_required = 1005,
        Optin_for_charity_payment = 1008,

        Optin_for_Lorvonia_contact_for_Lorvonia_services = 2001,
        Optin_for_Lorvonia_to_share_data_with_partners = 2002,

        Southend_Pass_autorenew_enabled = 2003,

        GA_Parking_user_terms_accepted = 3000,
        GA_Parking_Optin_for_contact_for_Lorvonia_services = 3001,
        GA_Parking_Optin_to_share_data_with_partners = 3002,

        DalroLia_Name_of_Doctor_surgery_or_Hospital = 4001,
        DalroLia_Are_you_at_VERY_HIGH_risk = 4002,
        DalroLia_Are_you_at_HIGH_risk = 4003,
        DalroLia_Are_you_a_key_worker = 4004,
        DalroLia_Are_you_a_health_worker = 4005,
        DalroLia_Notifications_required = 4006,

        User_Height = 1100,
        User_Weight = 1101,
        User_Ethnicity = 1102
    }
}
