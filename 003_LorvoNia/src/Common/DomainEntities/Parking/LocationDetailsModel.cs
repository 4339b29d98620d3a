/*
 * Describes one parking location in full: its address, capacity, flags, rates, opening times and
 * URL. The file also holds the smaller Rate type that those rates use.
 */
using System.Collections.Generic;
using Lorvonia.Core.Comms;
using LorvoNia.Common.Dto.UserManagement;

namespace LorvoNia.Common.DomainEntities.Parking
{
    /// <summary>
    /// One rate type offered at a location. It is bounded by LowerLimit and UpperLimit, and
    /// AllowPrebook says whether it can be booked ahead.
    /// </summary>
    public class Rate
    {
        public int RateTypeId { get; set; }
        public string RateTypeName { get; set; }
        public int LowerLimit { get; set; }
        public int UpperLimit { get; set; }
        public bool AllowPrebook { get; set; }
    }

    public class LocationDetails : SuccessResponse
    {
        public int LocationId { get; set; }

        public int ClientId { get; set; }

        public string Name { get; set; }

        public string Reference { get; set; }

        public string Description { get; set; }

        public AddressDto Address { get; set; }

        public int Capacity { get; set; }

        /// <summary>
        /// AutoPay, Anpr and IsoffStreet are nullable, so null can mean "not stated" apart from
        /// true or false.
        /// </summary>
        public bool? AutoPay { get; set; }

        public bool? Anpr { get; set; }

        public bool? IsoffStreet { get; set; }

        public int AdvertisingLevel { get; set; }

        public List<Rate> Rates { get; set; }

        public IEnumerable<LocationTimings> LocationTimings { get; set; }

        public string URL { get; set; }

    }
}
