/*
 * Holds settable channel values, a download link and a new device token, with calls to read the
 * app version, launch the link and save the token.
 */
namespace Lorvonia.Core.Interfaces
{
    public interface INativeSettings
    {
        string httpClient_Channel { get; set; }
        int LorvoniaChannelId { get; set; }
        string DownloadLink { get; set; }
        string NewDeviceToken { get; set; }

        string AppVersion();

        void LaunchDownloadLink();
        void SaveDeviceTokenToLocalStorage();
    }
}
