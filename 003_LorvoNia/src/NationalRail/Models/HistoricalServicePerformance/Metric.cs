namespace NationalRail.Models.HistoricalServicePerformance
{
    /// <summary>
    /// Punctuality for one lateness tolerance (in minutes): how many runs were within it and how
    /// many were not. The counts arrive as strings.
    /// </summary>
    public class Metric
    {
        [Newtonsoft.Json.JsonProperty("tolerance_value")]
        public string ToleranceValue { get; set; }

        [Newtonsoft.Json.JsonProperty("num_not_tolerance")]
        public string NumNotTolerance { get; set; }

        [Newtonsoft.Json.JsonProperty("num_tolerance")]
        public string NumTolerance { get; set; }

        [Newtonsoft.Json.JsonProperty("percent_tolerance")]
        public string PercentTolerance { get; set; }

        [Newtonsoft.Json.JsonProperty("global_tolerance")]
        public bool GlobalTolerance { get; set; }
    }
}
