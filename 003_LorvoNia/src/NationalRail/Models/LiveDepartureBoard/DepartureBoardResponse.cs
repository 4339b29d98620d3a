using System.Collections.Generic;
using System.Xml.Serialization;

namespace NationalRail.Models.LiveDepartureBoard.DepartureBoardResponse
{
    /// <summary>
    /// SOAP response envelope. Only the fields the app shows are mapped; any other element in
    /// the response is ignored when it is read.
    /// </summary>
    [XmlRoot("Envelope", Namespace = Namespaces.Soap)]
    public class Envelope
    {
        [XmlElement("Body", Namespace = Namespaces.Soap)]
        public Body Body { get; set; }
    }

    public class Body
    {
        [XmlElement("GetDepartureBoardResponse", Namespace = Namespaces.Ldb)]
        public GetDepartureBoardResponse GetDepartureBoardResponse { get; set; }
    }

    public class GetDepartureBoardResponse
    {
        [XmlElement("GetStationBoardResult", Namespace = Namespaces.Ldb)]
        public GetStationBoardResult GetStationBoardResult { get; set; }
    }

    /// <summary>
    /// The station board. TrainServices stays null when the station has no train departures in
    /// the window, because the service then leaves the element out.
    /// </summary>
    public class GetStationBoardResult
    {
        [XmlElement("locationName", Namespace = Namespaces.Types2015)]
        public string LocationName { get; set; }

        [XmlElement("crs", Namespace = Namespaces.Types2015)]
        public string Crs { get; set; }

        [XmlElement("trainServices", Namespace = Namespaces.Types2017)]
        public TrainServices TrainServices { get; set; }
    }

    public class TrainServices
    {
        [XmlElement("service", Namespace = Namespaces.Types2017)]
        public List<Service> Service { get; set; }

        public TrainServices()
        {
            this.Service = new List<Service>();
        }
    }

    /// <summary>
    /// One departure. Std is the scheduled departure time as sent, e.g. "14:32"; Etd is "On
    /// time", "Delayed", "Cancelled" or an expected time.
    /// </summary>
    public class Service
    {
        [XmlElement("std", Namespace = Namespaces.Types2015)]
        public string Std { get; set; }

        [XmlElement("etd", Namespace = Namespaces.Types2015)]
        public string Etd { get; set; }

        [XmlElement("platform", Namespace = Namespaces.Types2015)]
        public string Platform { get; set; }

        [XmlElement("destination", Namespace = Namespaces.Types2016)]
        public ServiceLocations Destination { get; set; }
    }

    /// <summary>
    /// The service sends one location element per destination; if a train has two (a split
    /// train), only the first one is read.
    /// </summary>
    public class ServiceLocations
    {
        [XmlElement("location", Namespace = Namespaces.Types2015)]
        public Location Location { get; set; }
    }

    public class Location
    {
        [XmlElement("locationName", Namespace = Namespaces.Types2015)]
        public string LocationName { get; set; }

        [XmlElement("crs", Namespace = Namespaces.Types2015)]
        public string Crs { get; set; }
    }
}
