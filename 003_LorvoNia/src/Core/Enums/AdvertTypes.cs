/*
 * Numbers the advert kinds; its only member starts at one.
 */
namespace Lorvonia.Core.Enums
{
    public enum AdvertTypes
    {
        PostParkingBookingFullScreen = 1
    }
}
