namespace NationalRail.Models.LiveDepartureBoard
{
    /// <summary>
    /// XML namespaces of the SOAP 1.1 exchange with OpenLDBWS, contract version 2017-10-01
    /// (ldb11.asmx). The request and response classes use exactly these, so any server that
    /// answers for this client must use the same ones:
    /// the envelope and body are in Soap, the access token header in Token, the
    /// GetDepartureBoardRequest, GetDepartureBoardResponse and GetStationBoardResult elements in
    /// Ldb. Inside GetStationBoardResult: trainServices and service are in Types2017 (lt7), origin
    /// and destination in Types2016 (lt5), and every other field, including location,
    /// locationName, crs and std, in Types2015 (lt4).
    /// </summary>
    public static class Namespaces
    {
        public const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        public const string Token = "http://thalesgroup.com/RTTI/2013-11-28/Token/types";
        public const string Ldb = "http://thalesgroup.com/RTTI/2017-10-01/ldb/";
        public const string Types2015 = "http://thalesgroup.com/RTTI/2015-11-27/ldb/types";
        public const string Types2016 = "http://thalesgroup.com/RTTI/2016-02-16/ldb/types";
        public const string Types2017 = "http://thalesgroup.com/RTTI/2017-10-01/ldb/types";
    }
}
