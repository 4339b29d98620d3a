/*
 * Holds one client's id, name and advertising level, plus a map from string keys to raw JSON
 * objects. The type leaves the structure of each attribute open.
 */
namespace LorvoNia.Common.DomainEntities.Parking
{
    using System.Collections.Generic;

    using Lorvonia.Core.Comms;

    public class Configuration : SuccessResponse
    {
        public int ClientId { get; set; }

        public string ClientName { get; set; }

        public int AdvertisingLevel { get; set; }

        public Dictionary<string, Newtonsoft.Json.Linq.JObject> Attributes { get; set; }
    }
}
