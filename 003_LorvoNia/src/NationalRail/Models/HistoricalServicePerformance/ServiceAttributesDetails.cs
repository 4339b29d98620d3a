/*
 * Maps a service's detail object from snake_case JSON keys onto properties. The date of service
 * stays a string rather than a DateTime, so any date handling is left to callers.
 */
using System.Collections.Generic;

namespace NationalRail.Models.HistoricalServicePerformance
{
    public class ServiceAttributesDetails
    {
        [Newtonsoft.Json.JsonProperty("date_of_service")]
        public string DateOfService { get; set; }

        [Newtonsoft.Json.JsonProperty("toc_code")]
        public string TocCode { get; set; }

        [Newtonsoft.Json.JsonProperty("rid")]
        public string RID { get; set; }

        [Newtonsoft.Json.JsonProperty("locations")]
        public List<ServiceDetailsLocation> Locations { get; set; }
    }
}
