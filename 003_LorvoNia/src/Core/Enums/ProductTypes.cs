/*
 * Product kinds numbered one to six, with Undefined at minus one and no member at zero.
 */
namespace Lorvonia.Core.Enums
{
    public enum ProductTypes
    {
        Undefined = -1,
        Parking = 1,
        PCN = 2,
        Parking_Visitor_Credit = 3,
        Parking_Visitor_Booking = 4,
        Medisynq = 5,
        ParkingPass = 6
    }
}
