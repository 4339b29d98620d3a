// Stands in for the app's servers (the core REST API, the photo store and its token service, the rail
// departure board): a small in-memory replacement written from the client's calls. This file holds the
// start-up and the shared request plumbing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace LorvoniaApi
{
    public static class Program
    {
        /// <summary>`dotnet run --project stubs/LorvoniaApi -- --urls http://127.0.0.1:5080`</summary>
        public static void Main(string[] args)
        {
            var app = LorvoniaApiServer.Build(args, null, false, out _);
            if (!args.Any(a => a.StartsWith("--urls")) && Environment.GetEnvironmentVariable("ASPNETCORE_URLS") == null)
                app.Urls.Add("http://127.0.0.1:5080");
            app.Run();
        }
    }

    /// <summary>Starts the server; in-process for tests through <see cref="Start"/>.</summary>
    public static class LorvoniaApiServer
    {
        /// <summary>Starts on url (port 0 takes a free port) with the seed file beside the assembly
        /// unless seedPath is given. Dispose stops it.</summary>
        public static RunningApi Start(string url = "http://127.0.0.1:0", string seedPath = null)
        {
            var app = Build(new string[0], seedPath, true, out var state);
            app.Urls.Add(url);
            app.StartAsync().GetAwaiter().GetResult();
            var bound = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
            return new RunningApi(app, bound.TrimEnd('/'), state);
        }

        public static WebApplication Build(string[] args, string seedPath, bool quiet, out ApiState state)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            if (quiet) builder.Logging.ClearProviders();
            else builder.Logging.SetMinimumLevel(LogLevel.Warning).AddFilter("Microsoft.Hosting.Lifetime", LogLevel.Information);
            state = ApiState.Load(seedPath ?? Environment.GetEnvironmentVariable("LORVONIA_SEED") ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
            builder.Services.AddSingleton(state);
            // Some form posts repeat every field on the query string (a note's JSON text among them).
            builder.WebHost.ConfigureKestrel(k => { k.Limits.MaxRequestLineSize = 1 << 16; k.Limits.MaxRequestHeadersTotalSize = 1 << 17; });
            var app = builder.Build();
            AccountApi.Add(app);
            VehicleCardApi.Add(app);
            ParkingApi.Add(app);
            PermitNoteApi.Add(app);
            StorageRailApi.Add(app);
            return app;
        }
    }

    /// <summary>A started server: its address, the addresses to put in the app's settings, and the state.</summary>
    public sealed class RunningApi : IDisposable
    {
        private readonly WebApplication _app;

        internal RunningApi(WebApplication app, string url, ApiState state)
        {
            _app = app;
            Url = url;
            State = state;
        }

        public string Url { get; }
        public ApiState State { get; }
        /// <summary>LORVONIA_API_URL</summary>
        public string ApiUrl => Url + "/core/";
        /// <summary>LORVONIA_STORAGE_URL</summary>
        public string StorageUrl => Url + "/StorageService/";
        /// <summary>LORVONIA_STORAGE_TOKEN_URL</summary>
        public string StorageTokenUrl => Url + "/oauth2/token";
        /// <summary>LORVONIA_RAIL_URL</summary>
        public string RailUrl => Url + "/rail/ldb11.asmx";

        /// <summary>Sets the four environment variables the app reads to this server.</summary>
        public void SetEnvironment()
        {
            Environment.SetEnvironmentVariable("LORVONIA_API_URL", ApiUrl);
            Environment.SetEnvironmentVariable("LORVONIA_STORAGE_URL", StorageUrl);
            Environment.SetEnvironmentVariable("LORVONIA_STORAGE_TOKEN_URL", StorageTokenUrl);
            Environment.SetEnvironmentVariable("LORVONIA_RAIL_URL", RailUrl);
        }

        public void Dispose()
        {
            _app.StopAsync().GetAwaiter().GetResult();
            ((IDisposable)_app).Dispose();
        }
    }

    /// <summary>An error answered as {"Message": ...} with its status.</summary>
    public class ApiError : Exception
    {
        public ApiError(int status, string message) : base(message) { Status = status; }
        public int Status { get; }
    }

    public sealed class Reply
    {
        public int Status = 200;
        public string Body = "";
        public string ContentType = "application/json; charset=utf-8";
    }

    /// <summary>One request: its parameters from the query string and the body (form or flat JSON),
    /// the raw body, the signed-in user when the route needs one, and the state.</summary>
    public sealed class Call
    {
        public HttpContext Http;
        public ApiState S;
        public UserRec User;
        public string Body;
        public IFormCollection Form;
        public Dictionary<string, string> P = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string Str(string key) => P.TryGetValue(key, out var v) && v != null ? v : null;

        public string Need(string key)
        {
            var v = Str(key);
            if (string.IsNullOrWhiteSpace(v)) throw new ApiError(400, key + " is required.");
            return v;
        }

        public long Long(string key, long? otherwise = null)
        {
            var v = Str(key);
            if (string.IsNullOrWhiteSpace(v) && otherwise.HasValue) return otherwise.Value;
            if (long.TryParse(Need(key).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var n)) return n;
            throw new ApiError(400, key + " is not a whole number.");
        }

        public int Int(string key, int? otherwise = null) => (int)Long(key, otherwise);

        public decimal Dec(string key, decimal otherwise = 0)
        {
            var v = Str(key);
            if (string.IsNullOrWhiteSpace(v)) return otherwise;
            if (decimal.TryParse(v.Trim().Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out var d)) return d;
            throw new ApiError(400, key + " is not a number.");
        }

        /// <summary>Lenient: a comma decimal separator (device culture) is read as a point.</summary>
        public double Dbl(string key, double otherwise = 0)
        {
            var v = Str(key);
            if (string.IsNullOrWhiteSpace(v)) return otherwise;
            if (double.TryParse(v.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var d)) return d;
            throw new ApiError(400, key + " is not a number.");
        }

        public bool Bool(string key) => bool.TryParse(Str(key) ?? "", out var b) && b;

        /// <summary>ISO 8601 with or without an offset; a time with an offset is turned into this
        /// machine's local time. The result carries no zone.</summary>
        public DateTime Date(string key)
        {
            var v = Need(key);
            if (!DateTime.TryParse(v, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var d))
                throw new ApiError(400, key + " is not a date.");
            if (d.Kind != DateTimeKind.Unspecified) d = d.ToLocalTime();
            return DateTime.SpecifyKind(d, DateTimeKind.Unspecified);
        }

        public T Json<T>()
        {
            try { return JsonConvert.DeserializeObject<T>(Body ?? "") ?? throw new ApiError(400, "A JSON body is required."); }
            catch (JsonException e) { throw new ApiError(400, "The request body is not valid JSON: " + e.Message); }
        }
    }

    /// <summary>Route mapping and replies shared by the endpoint files.</summary>
    public static class Api
    {
        /// <summary>PascalCase names as the DTOs have them, local times without a zone, and the
        /// client-side `responsecontent` field of Core's response classes left out.</summary>
        public static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            DateFormatString = "yyyy-MM-ddTHH:mm:ss",
            ContractResolver = new SkipResponseContent(),
        };

        private sealed class SkipResponseContent : DefaultContractResolver
        {
            protected override JsonProperty CreateProperty(System.Reflection.MemberInfo member, MemberSerialization memberSerialization)
            {
                var p = base.CreateProperty(member, memberSerialization);
                if (p.PropertyName == "responsecontent") p.Ignored = true;
                return p;
            }
        }

        public static Reply Ok(object body) => new Reply { Body = JsonConvert.SerializeObject(body, JsonSettings) };

        /// <summary>2xx with an empty body, for the calls whose client expects none.</summary>
        public static Reply Empty() => new Reply { Body = "", ContentType = null };

        public static Reply Fail(int status, string message) => new Reply { Status = status, Body = JsonConvert.SerializeObject(new { Message = message }) };

        public static Reply With(int status, object body) => new Reply { Status = status, Body = JsonConvert.SerializeObject(body, JsonSettings) };

        /// <summary>Maps verb + path. With auth, a missing, unknown or expired bearer token gives 401
        /// (the only use of 401). Handlers run one at a time under the state's lock.</summary>
        public static void Map(WebApplication app, string verb, string path, bool auth, Func<Call, Reply> handler)
        {
            app.MapMethods("/" + path, new[] { verb }, (RequestDelegate)(async ctx =>
            {
                var state = ctx.RequestServices.GetRequiredService<ApiState>();
                var call = new Call { Http = ctx, S = state };
                foreach (var q in ctx.Request.Query) call.P[q.Key] = q.Value.ToString();
                if (ctx.Request.HasFormContentType && (ctx.Request.ContentType ?? "").Contains("multipart"))
                {
                    call.Form = await ctx.Request.ReadFormAsync();
                    foreach (var f in call.Form) call.P[f.Key] = f.Value.ToString();
                }
                else
                {
                    using (var reader = new StreamReader(ctx.Request.Body)) call.Body = await reader.ReadToEndAsync();
                    foreach (var kv in BodyFields(ctx.Request.ContentType, call.Body)) call.P[kv.Key] = kv.Value;
                }

                Reply reply;
                lock (state.Gate)
                {
                    try
                    {
                        if (auth)
                        {
                            call.User = state.Authenticate(ctx.Request.Headers.Authorization.ToString());
                            if (call.User == null) throw new ApiError(401, "Authorization has been denied for this request.");
                        }
                        reply = handler(call);
                    }
                    catch (ApiError e) { reply = Fail(e.Status, e.Message); }
                    catch (Exception e) { reply = Fail(500, e.Message); }
                }

                ctx.Response.StatusCode = reply.Status;
                if (!string.IsNullOrEmpty(reply.Body))
                {
                    ctx.Response.ContentType = reply.ContentType;
                    await ctx.Response.WriteAsync(reply.Body);
                }
            }));
        }

        /// <summary>Form pairs, whatever the content type says (the client may send a stray
        /// `Content-Type: application/json` on a form post); a JSON object gives its top-level scalars.</summary>
        private static IEnumerable<KeyValuePair<string, string>> BodyFields(string contentType, string body)
        {
            var text = (body ?? "").Trim();
            if (text.Length == 0 || text.StartsWith("<")) yield break;
            if (text.StartsWith("{"))
            {
                JObject o = null;
                try { o = JObject.Load(new JsonTextReader(new StringReader(text)) { DateParseHandling = DateParseHandling.None }); } catch (JsonException) { }
                if (o == null) yield break;
                foreach (var p in o.Properties())
                    if (p.Value is JValue v) yield return new KeyValuePair<string, string>(p.Name, v.Type == JTokenType.Null ? null : Convert.ToString(v.Value, CultureInfo.InvariantCulture));
                yield break;
            }
            if (!text.Contains("=")) yield break;
            foreach (var kv in QueryHelpers.ParseQuery(text.StartsWith("?") ? text : "?" + text))
                yield return new KeyValuePair<string, string>(kv.Key, kv.Value.ToString());
        }
    }
}
