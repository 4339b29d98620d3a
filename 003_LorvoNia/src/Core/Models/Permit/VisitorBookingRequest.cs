/*
 * Request data made of client, rate and vehicle ids, a start time and a latitude/longitude pair,
 * with no logic.
 */
using System;

namespace Lorvonia.Core.Models.Permit
{
    public class VisitorBookingRequest
    {
        public int ClientId { get; set; }
        public DateTime StartTime { get; set; }
        public int RateId { get; set; }
        public int VehicleId { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
