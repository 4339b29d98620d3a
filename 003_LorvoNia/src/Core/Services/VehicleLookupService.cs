/*
 * Looks up a vehicle by registration. The registration must be non-empty and must pass
 * ValidateFormData.AlphaNumericIsValid before it is sent as the vrm parameter with the caller's
 * token. On success only make, model and colour are returned, unpacked from the reply.
 */
using Lorvonia.Core.API;
using Lorvonia.Core.Comms;
using System.Collections.Generic;
using LorvoNia.Common.DomainEntities.VehicleLookupService;
using Lorvonia.Core.Utilities;

namespace Lorvonia.Core.Services
{
    public class VehicleLookupService : IVehicleLookupService
    {
        public VehicleLookupResult GetVehicleDetails(string vrm, string accessToken)
        {
            // Empty input is reported separately from malformed input, so the caller gets a
            // message for the specific problem, and neither case reaches the network.
            if (string.IsNullOrEmpty(vrm))
                return new VehicleLookupResult(false, "Please provide a vehicle registration", null, null, null);

            if (!ValidateFormData.AlphaNumericIsValid(vrm))
                return new VehicleLookupResult(false, "Please provide a valid registration", null, null, null);

            ICommunicationService commService = new CommunicationService();

            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("vrm", vrm);

            var response = commService.Get<ConcisedVehicleDetails>(EndPoint.VehicleFind, null, parameters, accessToken);

            if (response is SuccessResponse)
            {
                var vehicleDetails = response as ConcisedVehicleDetails;
                return new VehicleLookupResult(true, "", vehicleDetails.Make, vehicleDetails.Model, vehicleDetails.Colour);
            }
            else
            {
                var failResponse = response as FailureResponse;
                return new VehicleLookupResult(false, Extensions.FormatServiceResultMessage("Find vehicle", failResponse), null, null, null);
            }
        }
    }
}
