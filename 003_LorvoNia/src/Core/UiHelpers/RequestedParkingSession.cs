/*
 * Collects the choices for a parking session that is being requested.
 */
using System;
using LorvoNia.Common.DomainEntities.Parking;

namespace Lorvonia.Core.UiHelpers
{
	public class RequestedParkingSession
	{
		public long VehicleId { get; set; }
		public int RateTypeId { get; set; }
		public int Quantity { get; set; }
		public long PaymentCardId { get; set; }
		public DateTime StartDateTime { get; set; }
		public LorvoNia.Common.DomainEntities.Parking.LocationDetails LocationDetails { get; set; }
        public int PermitId { get; set; }

        public int VisitorCreditPurchaseOptionIndex { get; set; }
        public int VisitorBookingOptionIndex { get; set; }
		public string ApplePayToken { get; set; }


		/// <summary>
		/// The ids, Quantity and both option indexes start at -1 rather than 0. LocationDetails is
		/// created empty, ApplePayToken is an empty string, and StartDateTime is the local time at
		/// construction.
		/// </summary>
		public RequestedParkingSession()
		{
            LocationDetails = new LorvoNia.Common.DomainEntities.Parking.LocationDetails();
            Quantity = -1;
            RateTypeId = -1;
            VehicleId = -1;
            PaymentCardId = -1;
            PermitId = -1;
            StartDateTime = DateTime.Now;
            VisitorCreditPurchaseOptionIndex = -1;
            VisitorBookingOptionIndex = -1;
            ApplePayToken = string.Empty;
		}
	}
}
