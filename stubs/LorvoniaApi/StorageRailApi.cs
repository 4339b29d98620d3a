// Stands in for the app's servers outside the core API: the photo store (`POST StorageService/Storage`)
// with its client-credentials token service (`POST oauth2/token`), the rail live departure board
// (SOAP 1.1, `POST rail/ldb11.asmx`), and an admin call that moves the server's clock.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.AspNetCore.Builder;
using NationalRail.Models.LiveDepartureBoard;
using Request = NationalRail.Models.LiveDepartureBoard.DepartureBoardRequest;
using Response = NationalRail.Models.LiveDepartureBoard.DepartureBoardResponse;
using static LorvoniaApi.Api;

namespace LorvoniaApi
{
    public static class StorageRailApi
    {
        private static readonly XmlSerializer RequestXml = new XmlSerializer(typeof(Request.Envelope));
        private static readonly XmlSerializer ResponseXml = new XmlSerializer(typeof(Response.Envelope));

        public static void Add(WebApplication app)
        {
            Reply Token(Call c)
            {
                if (c.Str("grant_type") != "client_credentials") return With(400, new { error = "unsupported_grant_type", error_description = "Only client_credentials is supported." });
                // Any non-empty client_id and client_secret get a token here, whereas a
                // client-credentials token service under the OAuth 2.0 standard authenticates the
                // client and refuses unknown ones.
                if (string.IsNullOrEmpty(c.Str("client_id")) || string.IsNullOrEmpty(c.Str("client_secret"))) return With(400, new { error = "invalid_client", error_description = "client_id and client_secret are required." });
                var token = ApiState.NewToken();
                c.S.StorageTokens.Add(token);
                return Ok(new { token_type = "Bearer", expires_in = 3599, resource = c.Str("resource"), access_token = token });
            }
            Map(app, "POST", "oauth2/token", false, Token);

            // Multipart: `metadata` (JSON) and `file`; the bytes are kept in State.Files.
            Map(app, "POST", "StorageService/Storage", false, c =>
            {
                var header = c.Http.Request.Headers.Authorization.ToString();
                if (!header.StartsWith("Bearer ") || !c.S.StorageTokens.Contains(header.Substring(7).Trim())) return Fail(401, "Authorization has been denied for this request.");
                var file = c.Form?.Files.GetFile("file");
                if (file == null) return Fail(400, "A file part is required.");
                byte[] bytes;
                using (var ms = new MemoryStream()) { file.CopyTo(ms); bytes = ms.ToArray(); }
                var name = c.S.NextId() + "_" + Path.GetFileName(string.IsNullOrEmpty(file.FileName) ? "upload.bin" : file.FileName);
                c.S.Files.Add(new FileRec { FileName = name, OriginalName = file.FileName, Metadata = c.Str("metadata"), Bytes = bytes, Received = c.S.Now });
                return Ok(new { fileName = name });
            });

            Map(app, "POST", "rail/ldb11.asmx", false, c => DepartureBoard(c));

            Map(app, "POST", "admin/clock", false, c =>
            {
                c.S.ClockOffset += TimeSpan.FromMinutes(c.Dbl("advanceMinutes"));
                return Ok(new { Now = c.S.Now });
            });
        }

        /// <summary>Departures from the station's timetable within [now + timeOffset, + timeWindow],
        /// at most numRows; an unknown station is a SOAP fault (HTTP 500).</summary>
        private static Reply DepartureBoard(Call c)
        {
            Request.GetDepartureBoardRequest ask;
            // Only the SOAP body is read, so the access token in the SOAP header is never checked;
            // the live departure board refuses a request without a valid token.
            try { ask = ((Request.Envelope)RequestXml.Deserialize(new StringReader(c.Body ?? ""))).Body.GetDepartureBoardRequest; }
            catch (Exception) { return Fault("The request is not a GetDepartureBoardRequest envelope."); }
            var station = c.S.Stations.FirstOrDefault(s => string.Equals(s.Crs, (ask.Crs ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
            if (station == null) return Fault("Invalid crs code supplied");

            var from = c.S.Now.AddMinutes(ask.TimeOffset);
            var to = from.AddMinutes(ask.TimeWindow > 0 ? ask.TimeWindow : 120);
            var rows = ask.NumRows > 0 ? ask.NumRows : 10;
            var departures = new List<(DateTime At, ServiceRec Service)>();
            foreach (var service in station.Services)
                for (var day = from.Date.AddDays(-1); day <= to.Date; day = day.AddDays(1))
                    for (var t = day + Clock(service.First); t <= day + Clock(service.Last); t = t.AddMinutes(Math.Max(1, service.EveryMinutes)))
                        if (t >= from && t <= to) departures.Add((t, service));

            var board = new Response.GetStationBoardResult { LocationName = station.Name, Crs = station.Crs };
            // Every departure is reported "On time" and none is delayed or cancelled, unlike the
            // live board, whose estimated times follow the running trains.
            if (departures.Count > 0)
                board.TrainServices = new Response.TrainServices
                {
                    Service = departures.OrderBy(d => d.At).Take(rows).Select(d => new Response.Service
                    {
                        Std = d.At.ToString("HH:mm"), Etd = "On time", Platform = d.Service.Platform,
                        Destination = new Response.ServiceLocations { Location = new Response.Location { LocationName = d.Service.Destination, Crs = d.Service.DestinationCrs } },
                    }).ToList(),
                };

            var envelope = new Response.Envelope { Body = new Response.Body { GetDepartureBoardResponse = new Response.GetDepartureBoardResponse { GetStationBoardResult = board } } };
            var prefixes = new XmlSerializerNamespaces();
            prefixes.Add("soap", Namespaces.Soap);
            prefixes.Add("ldb", Namespaces.Ldb);
            prefixes.Add("lt4", Namespaces.Types2015);
            prefixes.Add("lt5", Namespaces.Types2016);
            prefixes.Add("lt7", Namespaces.Types2017);
            using (var stream = new MemoryStream())
            {
                using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                    ResponseXml.Serialize(writer, envelope, prefixes);
                return new Reply { Body = Encoding.UTF8.GetString(stream.ToArray()), ContentType = "text/xml; charset=utf-8" };
            }
        }

        private static TimeSpan Clock(string hhmm) => TimeSpan.ParseExact(hhmm, @"hh\:mm", CultureInfo.InvariantCulture);

        private static Reply Fault(string text) => new Reply
        {
            Status = 500,
            ContentType = "text/xml; charset=utf-8",
            Body = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + Namespaces.Soap + "\"><soap:Body><soap:Fault><faultcode>soap:Client</faultcode><faultstring>"
                 + System.Security.SecurityElement.Escape(text) + "</faultstring></soap:Fault></soap:Body></soap:Envelope>",
        };
    }
}
