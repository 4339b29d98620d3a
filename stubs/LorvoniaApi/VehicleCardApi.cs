// Stands in for the app's servers: vehicles (look-up by registration, add, default, archive) and stored
// payment cards of the replacement core API.
using System;
using System.Collections.Generic;
using System.Linq;
using LorvoNia.Common.DomainEntities.PaymentService;
using LorvoNia.Common.DomainEntities.UserManagement;
using LorvoNia.Common.DomainEntities.VehicleLookupService;
using Microsoft.AspNetCore.Builder;
using static LorvoniaApi.Api;

namespace LorvoniaApi
{
    public static class VehicleCardApi
    {
        public static void Add(WebApplication app)
        {
            Map(app, "GET", "core/Vehicle/Find", true, c =>
            {
                var vrm = Vrm(c.Str("vrm"));
                var info = Lookup(c.S, vrm);
                return Ok(new ConcisedVehicleDetails { Make = info.Make, Model = info.Model, Colour = info.Colour });
            });

            Map(app, "GET", "core/Vehicle/ActiveVehicles", true, c =>
                Ok(new VehicleDetailsModel { VehicleDetails = Active(c.S.Vehicles, c.User).Select(Details).ToList() }));

            Map(app, "POST", "core/Vehicle/Add", true, c =>
            {
                var vrm = Vrm(c.Str("Vrm"));
                if (Active(c.S.Vehicles, c.User).Any(v => v.Vrm == vrm)) return Fail(400, "Vehicle " + vrm + " is already on your account.");
                var info = Lookup(c.S, vrm);
                var vehicle = new VehicleRec { Id = c.S.NextId(), UserId = c.User.Id, Vrm = vrm, Make = info.Make, Model = info.Model, Colour = info.Colour };
                c.S.Vehicles.Add(vehicle);
                if (c.Bool("IsDefault") || !Active(c.S.Vehicles, c.User).Any(v => v.IsDefault)) MakeDefault(c.S.Vehicles, c.User, vehicle);
                return Ok(Details(vehicle));
            });

            Map(app, "POST", "core/Vehicle/SetDefault", true, c =>
            {
                MakeDefault(c.S.Vehicles, c.User, Own(c.S.Vehicles, c.User, c.Long("vehicleId"), "Vehicle"));
                return Empty();
            });

            // ExtRef = the default vehicle after archiving (0 when none is left).
            Map(app, "POST", "core/Vehicle/Archive", true, c =>
            {
                var vehicle = Own(c.S.Vehicles, c.User, c.Long("vehicleId"), "Vehicle");
                vehicle.Archived = true;
                return Ok(new ConcisedVehicleDetails { ExtRef = Archive(c.S.Vehicles, c.User, vehicle) });
            });

            Map(app, "GET", "core/PaymentCard/ActiveCards", true, c =>
                Ok(new CardDetailsList { CardDetails = Active(c.S.Cards, c.User).Select(Details).ToList() }));

            Map(app, "POST", "core/PaymentCard/Add", true, c =>
            {
                var masked = c.Need("MaskedCardNumber");
                var card = new CardRec
                {
                    Id = c.S.NextId(), UserId = c.User.Id, MaskedCardNumber = masked, CardType = c.Str("CardType"), CardHash = c.Str("CardHash"),
                    CardReference = c.Str("CardReference"), HoldersName = c.Str("HoldersName"), IsDebit = c.Bool("IsDebit"),
                    FirstStoreCardEaseReference = c.Str("FirstStoreCardEaseReference"), ExpiryDate = c.Date("ExpiryDate"),
                };
                if (card.ExpiryDate.Value.AddMonths(1) <= c.S.Now) return Fail(400, "This card has expired.");
                c.S.Cards.Add(card);
                if (c.Bool("IsDefault") || !Active(c.S.Cards, c.User).Any(x => x.IsDefault)) MakeDefault(c.S.Cards, c.User, card);
                return Ok(Details(card));
            });

            Map(app, "POST", "core/PaymentCard/SetDefault", true, c =>
            {
                var card = Own(c.S.Cards, c.User, c.Long("cardId"), "Payment card");
                MakeDefault(c.S.Cards, c.User, card);
                return Ok(new CardDetails { CardId = card.Id });
            });

            // CardId = the default card after archiving (0 when none is left).
            Map(app, "POST", "core/PaymentCard/Archive", true, c =>
            {
                var card = Own(c.S.Cards, c.User, c.Long("cardId"), "Payment card");
                card.Archived = true;
                return Ok(new CardDetails { CardId = Archive(c.S.Cards, c.User, card) });
            });
        }

        /// <summary>Upper case without spaces; 400 when empty or not 2-8 letters and digits.</summary>
        private static string Vrm(string vrm)
        {
            vrm = new string((vrm ?? "").Where(ch => !char.IsWhiteSpace(ch)).ToArray()).ToUpperInvariant();
            if (vrm.Length < 2 || vrm.Length > 8 || !vrm.All(char.IsLetterOrDigit)) throw new ApiError(400, "Please provide a valid registration.");
            return vrm;
        }

        private static VehicleInfo Lookup(ApiState s, string vrm) =>
            s.VehicleLookup.TryGetValue(vrm, out var info) ? info : new VehicleInfo { Make = "Unknown", Model = "Unknown", Colour = "Unknown" };

        private static VehicleDetails Details(VehicleRec v) =>
            new VehicleDetails { VehicleId = v.Id, Vrm = v.Vrm, Make = v.Make, Model = v.Model, Colour = v.Colour, IsDefault = v.IsDefault };

        private static CardDetails Details(CardRec c) =>
            new CardDetails { CardId = c.Id, MaskedCardNumber = c.MaskedCardNumber, ExpiryDate = c.ExpiryDate, IsDefault = c.IsDefault };

        // Vehicles and cards share the same default/archive rules.
        private static IEnumerable<T> Active<T>(List<T> all, UserRec u) where T : OwnedRec => all.Where(x => x.UserId == u.Id && !x.Archived);

        private static T Own<T>(List<T> all, UserRec u, long id, string what) where T : OwnedRec =>
            Active(all, u).FirstOrDefault(x => x.Id == id) ?? throw new ApiError(404, what + " not found.");

        private static void MakeDefault<T>(List<T> all, UserRec u, T chosen) where T : OwnedRec
        {
            foreach (var x in Active(all, u)) x.IsDefault = x == chosen;
        }

        /// <summary>The default after archiving: the same one, or the latest added when the default went.</summary>
        private static long Archive<T>(List<T> all, UserRec u, T gone) where T : OwnedRec
        {
            gone.IsDefault = false;
            var next = Active(all, u).FirstOrDefault(x => x.IsDefault) ?? Active(all, u).LastOrDefault();
            if (next != null) next.IsDefault = true;
            return next?.Id ?? 0;
        }
    }
}
