namespace NationalRail.Models.HistoricalServicePerformance
{
    /// <summary>
    /// One calling point of a run: timetabled (gbtt) and actual departure and arrival times as
    /// "HHmm" strings, empty when they do not apply, plus any late or cancellation reason code.
    /// </summary>
    public class ServiceDetailsLocation
    {
        [Newtonsoft.Json.JsonProperty("location")]
        public string Location { get; set; }

        [Newtonsoft.Json.JsonProperty("gbtt_ptd")]
        public string GbttPtd { get; set; }

        [Newtonsoft.Json.JsonProperty("gbtt_pta")]
        public string GbttPta { get; set; }

        [Newtonsoft.Json.JsonProperty("actual_td")]
        public string ActualTd { get; set; }

        [Newtonsoft.Json.JsonProperty("actual_ta")]
        public string ActualTa { get; set; }

        [Newtonsoft.Json.JsonProperty("late_canc_reason")]
        public string LateCancReason { get; set; }
    }
}
