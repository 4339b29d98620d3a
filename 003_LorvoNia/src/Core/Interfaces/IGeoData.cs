/*
 * Exposes settable latitude and longitude alongside a call that initialises the locator.
 */
namespace Lorvonia.Core.Interfaces
{
    public interface IGeoData
    {
        double latitude { get; set; }
        double longitude { get; set; }

        void InitialiseGeoLocator();
    }
}
