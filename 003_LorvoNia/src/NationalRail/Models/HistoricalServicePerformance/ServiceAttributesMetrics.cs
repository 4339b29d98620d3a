using System.Collections.Generic;

namespace NationalRail.Models.HistoricalServicePerformance
{
    /// <summary>
    /// One timetabled service between the queried stations. Times are "HHmm" strings and
    /// MatchedServices is a number sent as a string; Rids lists the runs that matched.
    /// </summary>
    public class ServiceAttributesMetrics
    {
        [Newtonsoft.Json.JsonProperty("origin_location")]
        public string OriginLocation { get; set; }

        [Newtonsoft.Json.JsonProperty("destination_location")]
        public string DestinationLocation { get; set; }

        [Newtonsoft.Json.JsonProperty("gbtt_ptd")]
        public string GbttPtd { get; set; }

        [Newtonsoft.Json.JsonProperty("gbtt_pta")]
        public string GbttPta { get; set; }

        [Newtonsoft.Json.JsonProperty("toc_code")]
        public string TocCode { get; set; }

        [Newtonsoft.Json.JsonProperty("matched_services")]
        public string MatchedServices { get; set; }

        [Newtonsoft.Json.JsonProperty("rids")]
        public List<string> Rids { get; set; }
    }
}
