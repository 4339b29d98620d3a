using System;
using Lorvonia.Core.Data;
using Lorvonia.Core.Interfaces;

namespace Lorvonia.AppAndroid.UiHelpers
{
	/// <summary>
	/// The device wallet (Google Pay). It is offered only when the client enables it, and no payment
	/// is taken through it here, so a payment never starts.
	/// </summary>
	public class NativeDevicePayment : INativeDevicePayment
	{
		public NativeDevicePaymentDetails GetNativeDeviceDetails()
		{
			return new NativeDevicePaymentDetails { IsEnabled = Constants.Client_GooglePay_Enabled };
		}

		public bool InitiatePayment(EventHandler<string> MakePaymentCallback, string MainDescription, string ChargesDescription, string ApplicationName, decimal MainAmmount, decimal ChargesAmount)
		{
			return false;
		}

		public string GetTitle()
		{
			return "Google Pay";
		}
	}
}
