/*
 * Declares a lookup that returns VehicleLookupResult for a vrm and access token.
 */
using Lorvonia.Core.API;

namespace Lorvonia.Core.Services
{
    public interface IVehicleLookupService
    {
        VehicleLookupResult GetVehicleDetails(
            string vrm,
            string accessToken);
    }
}
