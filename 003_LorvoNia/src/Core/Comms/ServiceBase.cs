/*
 * Supplies the relative path for each EndPoint and builds a configured HttpClient for each
 * request. GetURL indexes a fixed path table by the enum's integer value. GetHttpClient creates a
 * new client with the base address, a JSON accept header, fixed identifying headers, a channel
 * value and an optional bearer token. Each caller gets its own client and must dispose it.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;

using Cirrious.CrossCore;
using Lorvonia.Core.Interfaces;

namespace Lorvonia.Core.Comms
{
	public class ServiceBase
	{
		/// <summary>
		/// Order is the contract: entry N is the path for the EndPoint whose integer value is N, so
		/// adding or reordering enum members needs the same change here.
		/// </summary>
		static string[] _endPoints = new string[] {
			"Account/UserInfo",
			"Token",
			"Account/ExternalLogin",
			"Account/Logout",
			"Account/Register",
			"Authentication/ExternalLoginResponse",
			"Account/ChangePassword",
			"Account/ForgotPassword",
			"Account/ForgotPasswordAndReturnMatch",
			"Account/UpdateUser",
			"Vehicle/Find",
			"Vehicle/ActiveVehicles",
			"Vehicle/SetDefault",
			"Vehicle/Archive",
			"Vehicle/Add",
			"PaymentCard/ActiveCards",
			"PaymentCard/Add",
			"PaymentCard/SetDefault",
			"PaymentCard/Archive",
			"Location/GetNearest",
			"Location/ActiveLocations",
			"Location/GetLocationDetails",
			"Park/Tariff/Enquiry",
			"Park/Bookings/Create",
			"Park/Transactions/List",
			"Park/Bookings/Pass",
			"Preferences",
			"Preferences/Add",
			"Preferences/AddDeviceToken",
			"Configuration",
			"CustomerQuery",
			"Clients",
			"Active",
			"Add",
			"Archive",
			"GetPermitTypes",
			"VisitorPermits/Unused",
			"VisitorPermits/Buy",
			"VisitorPermits/Book",
            "Location/Occupancy",
			"Location/OccupancyByClientId",
			"Park/Receipt/Generate",
            "Park/Bookings/Refund",
			"Notes",
			"Address/Find"
		};

		public ServiceBase()
		{
		}

		public static string GetURL(EndPoint endPoint)
		{
			// An EndPoint value outside the array's bounds throws IndexOutOfRangeException.
			return _endPoints[(int)endPoint];
		}

		public HttpClient GetHttpClient(string token = null)
		{
			// The base address comes from LORVONIA_API_URL when set, otherwise from a built-in
			// default; relative paths from GetURL resolve against it.
			var client = new HttpClient() { BaseAddress = new Uri(Environment.GetEnvironmentVariable("LORVONIA_API_URL") ?? "https://api.parking-service.example/core/") };
			client.DefaultRequestHeaders.Accept.Clear();
			client.DefaultRequestHeaders.TryAddWithoutValidation("Content-Type", "application/json");
			client.DefaultRequestHeaders.TryAddWithoutValidation("ConsumerKey", "YOUR_CONSUMER_KEY");
			// Resolved on every call, so INativeSettings must be registered before the first
			// request.
			client.DefaultRequestHeaders.TryAddWithoutValidation("Channel", Mvx.Resolve<INativeSettings>().httpClient_Channel);
			client.DefaultRequestHeaders.TryAddWithoutValidation("ClientId", "1");
			client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

			// A null token sends the request without an Authorization header.
			if (token != null)
			{
				client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);

			}

            /* With TryAddWithoutValidation, headers with a name containing non-standard characters can be added. */
            return client;
		}
	}
}
