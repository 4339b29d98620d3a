/*
 * Starts a native payment from separate main and charge descriptions and amounts. InitiatePayment
 * returns a bool, and a string reaches the caller through the EventHandler callback. Device
 * details and a title are read separately.
 */
using Cirrious.MvvmCross.ViewModels;
using System;

namespace Lorvonia.Core.Interfaces
{
    public interface INativeDevicePayment
    {
        NativeDevicePaymentDetails GetNativeDeviceDetails();

        bool InitiatePayment(EventHandler<string> MakePaymentCallback, string MainDescription, string ChargesDescription, string ApplicationName, decimal MainAmmount, decimal ChargesAmount);

        string GetTitle();
    }
}
