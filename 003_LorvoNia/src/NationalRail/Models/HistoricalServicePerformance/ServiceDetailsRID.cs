/*
 * Wraps a single rid value, set through the constructor and serialised under the key rid.
 */
namespace NationalRail.Models.HistoricalServicePerformance
{
    public class ServiceDetailsRID
    {
        public ServiceDetailsRID(string _RID)
        {
            this.RID = _RID;
        }

        [Newtonsoft.Json.JsonProperty("rid")]
        public string RID { get; set; }
    }
}
