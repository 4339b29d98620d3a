/*
 * Reports network connectivity from the Connectivity plugin. Any exception from that query yields
 * true, so a failed check reads as online.
 */
using Connectivity.Plugin;
using Lorvonia.Core.Interfaces;

namespace Lorvonia.AppAndroid.UiHelpers
{
    public class DetectInternet : IDetectInternet
    {
        public bool IsConnected()
        {
            try
            {
                return CrossConnectivity.Current.IsConnected;
            }
            catch 
            {
                return true; 
            }
        }
    }
}
