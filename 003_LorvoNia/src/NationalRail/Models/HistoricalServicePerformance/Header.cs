namespace NationalRail.Models.HistoricalServicePerformance
{
    /// <summary>
    /// Echo of the queried route: the from and to station codes.
    /// </summary>
    public class Header
    {
        [Newtonsoft.Json.JsonProperty("from_location")]
        public string FromLocation { get; set; }

        [Newtonsoft.Json.JsonProperty("to_location")]
        public string ToLocation { get; set; }
    }
}
