/*
 * Top-level JSON shape holding one serviceAttributesDetails object.
 */
namespace NationalRail.Models.HistoricalServicePerformance
{
    public class ServiceDetailsResponse
    {
        [Newtonsoft.Json.JsonProperty("serviceAttributesDetails")]
        public ServiceAttributesDetails ServiceAttributesDetails { get; set; }
    }
}
