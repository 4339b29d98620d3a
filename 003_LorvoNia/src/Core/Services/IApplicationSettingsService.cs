/*
 * Fetches configuration for a pair of channel id and client id.
 */
using Lorvonia.Core.API;

namespace Lorvonia.Core.Services
{
    public interface IApplicationSettingsService
    {
        GetConfigurationResult GetConfiguration(int channelId, int clientId);
    }
}
