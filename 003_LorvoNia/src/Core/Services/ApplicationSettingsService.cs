/*
 * Fetches the parking configuration for a channel, and optionally for a client, from the
 * configuration endpoint. It wraps the outcome in a GetConfigurationResult that carries a success
 * flag, a message and the configuration.
 */
using System.Collections.Generic;
using Cirrious.CrossCore;
using Lorvonia.Core.API;
using Lorvonia.Core.Utilities;
using Lorvonia.Core.Services;
using Lorvonia.Core.Enums;

using Lorvonia.Core.Comms;

namespace Lorvonia.Core.Services
{
    public class ApplicationSettingsService : IApplicationSettingsService
    {
        public ApplicationSettingsService()
        {
        }

        /// <summary>
        /// channelId is always sent as a header. ClientId is sent only when clientId is zero or
        /// more, so the default of -1 leaves it out. Each call builds its own CommunicationService.
        /// </summary>
        public GetConfigurationResult GetConfiguration(int channelId, int clientId = -1)
		{
			ICommunicationService commsService = new CommunicationService();
			var headers = new Dictionary<string, string>();
			headers.Add("channelId", channelId.ToString());
			if (clientId >= 0) {
				headers.Add("ClientId", clientId.ToString());
			}
			ServiceResponse serviceResponse = commsService.Get<LorvoNia.Common.DomainEntities.Parking.Configuration>(
				EndPoint.Configuration, null, headers, null);

			if (serviceResponse is SuccessResponse)
			{
				var successResponse = serviceResponse as LorvoNia.Common.DomainEntities.Parking.Configuration;

				return (new GetConfigurationResult(true, "", successResponse));
			}
			else
			{
				// Every response that is not a SuccessResponse lands here. The message is built
				// from the failure response with a fixed prefix, and the configuration is null.
				var failureResponse = serviceResponse as FailureResponse;
				return (new GetConfigurationResult(false, Extensions.FormatServiceResultMessage("Load Configuration error", failureResponse), null));
			}

		}
	}
}
