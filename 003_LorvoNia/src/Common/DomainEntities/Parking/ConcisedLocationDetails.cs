/*
 * A short summary of one location, with its position, distance, rates text, advertising level and
 * occupancy.
 */
using Lorvonia.Core.Comms;

namespace LorvoNia.Common.DomainEntities.Parking
{
    public class ConcisedLocationDetails : SuccessResponse
    {
        public int LocationId { get; set; }

        public int ClientId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string RatesDescription { get; set; }

        public string Reference { get; set; }

        public int AdvertisingLevel { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public double Distance { get; set; }

        public int Occupancy { get; set; }

        /// <summary>
        /// The only constructor is private, so outside code cannot write new
        /// ConcisedLocationDetails(). Only code that reaches private constructors, for example
        /// through reflection, can create one.
        /// </summary>
        private ConcisedLocationDetails()
        {
            // Occupancy starts at -9999 rather than 0, so a record whose occupancy was never set
            // can be told apart from one reporting zero.
            Occupancy = -9999;
        }
    }
}
