using System.Collections.Generic;
using Lorvonia.Core.Comms;
using LorvoNia.Common.Dto.UserManagement;

namespace Lorvonia.Core.Utilities
{
    /// <summary>
    /// Looks up the full address for a house name or number and a postcode.
    /// </summary>
    public static class AddressFinder
    {
        /// <summary>
        /// Null when the service finds no address or cannot be reached.
        /// </summary>
        public static AddressDto FindAddress(string houseNameNo, string postcode)
        {
            ICommunicationService commService = new CommunicationService();
            var parameters = new Dictionary<string, string>();
            parameters.Add("houseNameNo", houseNameNo);
            parameters.Add("postcode", postcode);

            return commService.Get<AddressDto>(EndPoint.AddressFind, null, parameters, null) as AddressDto;
        }
    }
}
