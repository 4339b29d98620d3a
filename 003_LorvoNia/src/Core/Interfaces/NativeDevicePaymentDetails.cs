/*
 * Holds one device-payment flag, which is off until something sets it.
 */
namespace Lorvonia.Core.Interfaces
{
    public class NativeDevicePaymentDetails
    {
        public bool IsEnabled { get; set; }

        public NativeDevicePaymentDetails()
        {
            IsEnabled = false;
        }
    }
}
