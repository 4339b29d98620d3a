/*
 * Support enquiry categories numbered zero to six, with Undefined at minus one, so a default value
 * reads as MyAccount.
 */
namespace Lorvonia.Core.Enums
{
    public enum SupportCategories
    {
        Undefined = -1,
        MyAccount = 0,
        Suggestion = 1,
        Complaint = 2,
        GeneralEnquiry = 3,
        DeleteMyAccount = 4,
        ParkingBooking = 5,
        RequestRefund = 6
    }
}
