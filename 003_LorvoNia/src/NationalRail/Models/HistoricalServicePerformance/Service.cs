/*
 * Maps one service entry of a JSON response, binding its attributes object and its Metrics list to
 * the JSON key names given.
 */
using System.Collections.Generic;

namespace NationalRail.Models.HistoricalServicePerformance
{
    public class Service
    {
        [Newtonsoft.Json.JsonProperty("serviceAttributesMetrics")]
        public ServiceAttributesMetrics ServiceAttributesMetrics { get; set; }

        [Newtonsoft.Json.JsonProperty("Metrics")]
        public List<Metric> Metrics { get; set; }
    }
}
