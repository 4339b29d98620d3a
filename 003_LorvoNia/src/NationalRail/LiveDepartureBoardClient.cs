using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using NationalRail.Models.LiveDepartureBoard;
using Request = NationalRail.Models.LiveDepartureBoard.DepartureBoardRequest;
using Response = NationalRail.Models.LiveDepartureBoard.DepartureBoardResponse;

namespace NationalRail
{
    /// <summary>
    /// Minimal SOAP 1.1 client for the Live Departure Boards web service (OpenLDBWS, contract
    /// 2017-10-01). The address comes from the LORVONIA_RAIL_URL environment variable, or the
    /// public OpenLDBWS address when that is unset. The XML namespaces used are listed in
    /// <see cref="Namespaces"/>.
    /// </summary>
    public class LiveDepartureBoardClient
    {
        public const string DefaultServiceUrl = "https://lite.realtime.nationalrail.co.uk/OpenLDBWS/ldb11.asmx";
        public const string ServiceUrlVariable = "LORVONIA_RAIL_URL";

        /// <summary>
        /// The SOAPAction keeps the 2012-01-13 namespace in every contract version.
        /// </summary>
        public const string GetDepartureBoardAction = "http://thalesgroup.com/RTTI/2012-01-13/ldb/GetDepartureBoard";

        private static readonly HttpClient _httpClient = new HttpClient() { Timeout = TimeSpan.FromSeconds(30) };
        private static readonly XmlSerializer _requestSerializer = new XmlSerializer(typeof(Request.Envelope));
        private static readonly XmlSerializer _responseSerializer = new XmlSerializer(typeof(Response.Envelope));

        private readonly string _apiKey;
        private readonly string _serviceUrl;

        public LiveDepartureBoardClient(string apiKey)
        {
            _apiKey = apiKey;
            var url = Environment.GetEnvironmentVariable(ServiceUrlVariable);
            _serviceUrl = string.IsNullOrWhiteSpace(url) ? DefaultServiceUrl : url.Trim();
        }

        /// <summary>
        /// Posts the request and reads the response envelope. Returns null when the server
        /// answers with a non-success status, which is how a SOAP fault arrives (HTTP 500).
        /// Network errors and unreadable XML throw.
        /// </summary>
        public async Task<Response.Envelope> GetDepartureBoard(Request.Body body)
        {
            var envelope = new Request.Envelope()
            {
                Header = new Request.Header() { AccessToken = new Request.AccessToken() { TokenValue = _apiKey } },
                Body = body
            };

            var content = new StringContent(SerializeRequest(envelope), Encoding.UTF8, "text/xml");
            using (var message = new HttpRequestMessage(HttpMethod.Post, _serviceUrl) { Content = content })
            {
                message.Headers.Add("SOAPAction", "\"" + GetDepartureBoardAction + "\"");
                using (var response = await _httpClient.SendAsync(message).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        return null;
                    }
                    using (var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
                    {
                        return (Response.Envelope)_responseSerializer.Deserialize(stream);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the envelope with the prefixes soap, typ and ldb, as UTF-8 text.
        /// </summary>
        public static string SerializeRequest(Request.Envelope envelope)
        {
            var prefixes = new XmlSerializerNamespaces();
            prefixes.Add("soap", Namespaces.Soap);
            prefixes.Add("typ", Namespaces.Token);
            prefixes.Add("ldb", Namespaces.Ldb);

            var settings = new XmlWriterSettings() { Encoding = new UTF8Encoding(false), Indent = false };
            using (var stream = new MemoryStream())
            {
                using (var writer = XmlWriter.Create(stream, settings))
                {
                    _requestSerializer.Serialize(writer, envelope, prefixes);
                }
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
    }
}
