/*
 * Plain types for parking locations, sessions, countries, payment cards, permits and vehicles.
 * Maps computes the great-circle distance between two coordinates. The card and vehicle types add
 * read-only display strings derived from their fields.
 */
using System;
using System.Linq;

namespace Lorvonia.Core.UiHelpers
{
	/// <summary>
	/// Location summary. Distance and PercentageOccupancy are stored as given and not computed
	/// here.
	/// </summary>
	public class ParkingLocationBasic
	{
		public int ParkingLocationId { get; set; }
		public string ParkingLocationCode { get; set; }
		public string ParkingLocationName { get; set; }
		public string ParkingRatesDescription { get; set; }
		public double ParkingLocationLatitude { get; set; }
		public double ParkingLocationLongitude { get; set; }
		public double Distance { get; set; }
		public int PercentageOccupancy { get; set; }
    }

	/// <summary>
	/// Session summary that keeps preformatted text such as Duration, TotalCost and DurationAndCost
	/// alongside raw values such as TotalCostDecimal.
	/// </summary>
	public class ParkingSessionBasic
	{
		//Transaction
        public long TransactionId { get; set; }
        public string OrderReference { get; set; }

		//Parking location information
		public int ParkingLocationId { get; set; }
        public string ParkingLocationCode { get; set; }
        public string ParkingLocationName { get; set; }

		//Vehicle information
        public long VehicleId { get; set; }
		public int PaymentCardId { get; set; }

		//Payment information
		public int RateTypeId { get; set; }
		public int Quantity { get; set; }
		public string Vehicles { get; set; }
        public string Duration { get; set; }
        public DateTime Start { get; set; }
		public DateTime Expiry { get; set; }
		public DateTime PaymentDateTime { get; set; }
        public string IsActiveImage { get; set; }
		public string TotalCost { get; set; }
        public string DurationAndCost { get; set; }
        public decimal TotalCostDecimal { get; set; }
        public long PreviousTransactionId { get; set; }

        public string StartLabel { get; set; }
        public string EndLabel { get; set; }
        public int ProductTypeId { get; set; }
        public int TransactionStatusId { get; set; }
        public string RateTypeName { get; set; }
    }

	public class Country
	{
		public int CountryId { get; set; }
		public string Name { get; set; }
        public string CountryCode { get; set; }
        public string DialingCode { get; set; }
        public Country(int countryId, string name, string countryCode, string dialingCode)
		{
            this.CountryId = countryId;
			this.Name = name;
            this.CountryCode = countryCode;
            this.DialingCode = dialingCode;
        }

		public Country()
		{
		}

		public override String ToString()
		{
			return this.Name;
		}
	}

	public static class Maps
    {
		
		/// <summary>
		/// Applies the spherical law of cosines to coordinates in degrees. The central angle in
		/// degrees is turned into minutes of arc, which are nautical miles, and multiplied by
		/// 1.1515 to give statute miles. unit is case-sensitive: 'K' gives kilometres, 'm' metres,
		/// 'N' nautical miles, and any other character miles. For (0,0) to (1,0) the angle is 1
		/// degree, so 60 × 1.1515 = 69.09 miles, or 111.19 km with 'K'.
		/// </summary>
		public static double DistanceBetweenPoints(double lat1, double lon1, double lat2, double lon2, char unit)
		{
			double theta = lon1 - lon2;
			double dist = Math.Sin(deg2rad(lat1)) * Math.Sin(deg2rad(lat2)) + Math.Cos(deg2rad(lat1)) * Math.Cos(deg2rad(lat2)) * Math.Cos(deg2rad(theta));
			// Rounding can push the cosine just outside [-1, 1], where Math.Acos returns NaN.
			// Clamping keeps identical points at 0 and antipodal points at the maximum.
			dist = Math.Max(-1.0, Math.Min(1.0, dist));
			dist = Math.Acos(dist);
			dist = rad2deg(dist);
			dist = dist * 60 * 1.1515;
			if (unit == 'K')
			{
				dist = dist * 1.609344;
			}
			else if (unit == 'm')
			{
				dist = dist * 1609.344;
			}
			else if (unit == 'N')
			{
				// 0.8684 turns statute miles back into nautical miles, so the 1-degree example
				// gives about 60.
				dist = dist * 0.8684;
			}
			return (dist);
		}

		static private double deg2rad(double deg)
		{
			return (deg * Math.PI / (double)180d);
		}

		static private double rad2deg(double rad)
		{
			return (rad / Math.PI * 180.0d);
		}


    }

	public class PaymentCard
	{
		public long PaymentCardId { get; set; }
		public string MaskedCardNumber { get; set; }
		/// <summary>
		/// Nullable, so a card may carry no expiry date.
		/// </summary>
		public DateTime? ExpiryDate { get; set; }
		public bool IsDefault { get; set; }


		/// <summary>
		/// Shows "PRIMARY" for the default card and an empty string otherwise.
		/// </summary>
		public string IsDefaultString
		{
			get
			{
				if (IsDefault) {
					return ("PRIMARY");
				} else {
					return ("");
				}
			}
		}

		
	}

	public class Permit
	{
		public int PermitId { get; set; }
		public string Description { get; set; }
		public string Reference { get; set; }
		public string Password { get; set; }
	}

	public class Vehicle
	{
		public long VehicleId { get; set; }
		public string VRM { get; set; }
		public string Make { get; set; }
		public string Model { get; set; }
		public string Colour { get; set; }
		public bool IsDefault { get; set; }

        public string ColourMakeString
		{
			get
			{
                // String concatenation treats a null Colour or Make as empty. So Colour "Red" with
                // no Make gives "Red " with a trailing space.
                return(Colour + " " + Make);
			}
		}

		/// <summary>
		/// Uses the same "PRIMARY" marker as PaymentCard.
		/// </summary>
		public string IsDefaultString
		{
			get
			{
				if (IsDefault)
				{
					return ("PRIMARY");
				} else {
					return ("");
				}
			}
		}

    }

}
