/*
 * Top-level JSON shape with a header and a Services list, each entry a Service.
 */
using System.Collections.Generic;

namespace NationalRail.Models.HistoricalServicePerformance
{
    public class ServiceMetricResponse
    {
        [Newtonsoft.Json.JsonProperty("header")]
        public Header Header { get; set; }

        [Newtonsoft.Json.JsonProperty("Services")]
        public List<Service> Services { get; set; }
    }
}
