using System.Xml.Serialization;

namespace NationalRail.Models.LiveDepartureBoard.DepartureBoardRequest
{
    /// <summary>
    /// SOAP request envelope: the header carries the access token, the body the board request.
    /// </summary>
    [XmlRoot("Envelope", Namespace = Namespaces.Soap)]
    public class Envelope
    {
        [XmlElement("Header", Namespace = Namespaces.Soap)]
        public Header Header { get; set; }

        [XmlElement("Body", Namespace = Namespaces.Soap)]
        public Body Body { get; set; }
    }

    public class Header
    {
        [XmlElement("AccessToken", Namespace = Namespaces.Token)]
        public AccessToken AccessToken { get; set; }
    }

    /// <summary>
    /// The API key, sent as the token value.
    /// </summary>
    public class AccessToken
    {
        [XmlElement("TokenValue", Namespace = Namespaces.Token)]
        public string TokenValue { get; set; }
    }

    /// <summary>
    /// Request body; GetDepartureBoardRequest is created up front so callers can set its fields
    /// straight away.
    /// </summary>
    public class Body
    {
        [XmlElement("GetDepartureBoardRequest", Namespace = Namespaces.Ldb)]
        public GetDepartureBoardRequest GetDepartureBoardRequest { get; set; }

        public Body()
        {
            this.GetDepartureBoardRequest = new GetDepartureBoardRequest();
        }
    }

    /// <summary>
    /// Departure board query, fields in schema order. Crs is the station's 3-letter code,
    /// FilterType "to" or "from", TimeOffset and TimeWindow are minutes. A null Crs is left out
    /// of the XML.
    /// </summary>
    public class GetDepartureBoardRequest
    {
        [XmlElement("numRows", Namespace = Namespaces.Ldb)]
        public int NumRows { get; set; }

        [XmlElement("crs", Namespace = Namespaces.Ldb)]
        public string Crs { get; set; }

        [XmlElement("filterType", Namespace = Namespaces.Ldb)]
        public string FilterType { get; set; }

        [XmlElement("timeOffset", Namespace = Namespaces.Ldb)]
        public int TimeOffset { get; set; }

        [XmlElement("timeWindow", Namespace = Namespaces.Ldb)]
        public int TimeWindow { get; set; }
    }
}
