// Stands in for the app's servers: resident permits (linked by reference + PIN), visitor credits and
// notes of the replacement core API. The permit calls sit at the API root (`Active`, `Add`, `Archive`,
// `GetPermitTypes`), as the client's endpoint list has them.
using System;
using System.Collections.Generic;
using System.Linq;
using Lorvonia.Core.Models.Permit;
using LorvoNia.Common.DomainEntities;
using LorvoNia.Common.DomainEntities.Permit;
using Microsoft.AspNetCore.Builder;
using static LorvoniaApi.Api;

namespace LorvoniaApi
{
    public static class PermitNoteApi
    {
        public static void Add(WebApplication app)
        {
            Map(app, "GET", "core/Active", true, c =>
            {
                var client = c.Int("clientId", 0);
                var list = Linked(c).Select(up => (up, p: c.S.Permits.First(p => p.Id == up.PermitId))).Where(x => client <= 0 || x.p.ClientId == client)
                    .Select(x => new UserPermit { Id = x.up.Id, Reference = x.p.Reference, Password = x.p.Pin, Name = x.up.Name, ClientId = x.p.ClientId }).ToList();
                return Ok(new UserPermitsModel { ActivePermits = list });
            });

            Map(app, "POST", "core/Add", true, c =>
            {
                var permit = Find(c.S, c.Int("ClientId", 0), c.Need("Reference"), c.Need("Password"));
                if (permit == null) return Fail(400, "The permit reference or PIN is incorrect.");
                if (Linked(c).Any(up => up.PermitId == permit.Id)) return Fail(400, "This permit is already linked to your account.");
                var link = new UserPermitRec { Id = (int)c.S.NextId(), UserId = c.User.Id, PermitId = permit.Id, Name = c.Str("Name") ?? permit.Name };
                c.S.UserPermits.Add(link);
                return Ok(new AddPermitResult { UserPermitId = link.Id });
            });

            Map(app, "POST", "core/Archive", true, c =>
            {
                var link = Linked(c).FirstOrDefault(up => up.Id == c.Int("userPermitId")) ?? throw new ApiError(404, "Permit not found.");
                link.Archived = true;
                return Ok(new ArchivePermitResult { Result = true });
            });

            // userPermitId 0 checks reference + PIN (an empty list when they don't match a permit).
            Map(app, "GET", "core/GetPermitTypes", true, c =>
            {
                var userPermitId = c.Int("userPermitId", 0);
                PermitRec permit;
                if (userPermitId > 0)
                {
                    var link = Linked(c).FirstOrDefault(up => up.Id == userPermitId) ?? throw new ApiError(404, "Permit not found.");
                    permit = c.S.Permits.First(p => p.Id == link.PermitId);
                }
                else permit = Find(c.S, c.Int("clientId", 0), c.Str("reference"), c.Str("password"));
                var types = permit == null ? new List<PermitType>() : Types(c.S, permit).Select(t => new PermitType
                {
                    PermitTypeID = t.PermitTypeID, PermitName = t.PermitName, Quantity = t.Quantity, DurationType = t.DurationType,
                    DurationDescription = t.DurationDescription, Cost = t.Cost, Entitlement = t.Entitlement,
                }).ToList();
                return Ok(new PermitTypesModel { PermitTypes = types });
            });

            Map(app, "GET", "core/VisitorPermits/Unused", true, c =>
            {
                var client = c.Int("clientId", 0);
                var list = c.User.Credits.Select(kv => (kv, t: c.S.PermitTypes.First(t => t.RateId == kv.Key)))
                    .Where(x => client <= 0 || c.S.Permits.Any(p => p.ClientId == client && p.PermitTypeIds.Contains(x.t.PermitTypeID)))
                    .Select(x => new UnusedVisitorPermit { RateId = x.kv.Key, RateName = x.t.RateName, Quantity = x.kv.Value }).ToList();
                return Ok(new UnusedVisitorPermitModel { UnusedCredits = list });
            });

            // Buying adds the product's credits to the user's balance for its rate.
            Map(app, "POST", "core/VisitorPermits/Buy", true, c =>
            {
                var link = Linked(c).FirstOrDefault(up => up.Id == c.Int("UserPermitId")) ?? throw new ApiError(400, "Permit not found on your account.");
                var permit = c.S.Permits.First(p => p.Id == link.PermitId);
                var type = Types(c.S, permit).FirstOrDefault(t => t.PermitTypeID == c.Int("PermitTypeId")) ?? throw new ApiError(400, "That visitor credit is not available for this permit.");
                if (c.S.CardFor(c.User, c.Long("CardId", -1)) == null) return Fail(400, "Payment card not found.");
                var quantity = c.Int("Quantity", type.Quantity);
                if (quantity <= 0) return Fail(400, "Please specify a quantity.");
                var now = c.S.Now;
                var tx = ParkingApi.NewTransaction(c.S, c.User, c.S.Location(permit.LocationId), 3, now, now, quantity, type.Cost);
                tx.RateId = type.RateId;
                tx.CardId = c.Long("CardId");
                tx.PaymentTypeName = "Card";
                c.User.Credits[type.RateId] = (c.User.Credits.TryGetValue(type.RateId, out var n) ? n : 0) + quantity;
                return Ok(new VisitorCreditResponse
                {
                    TransactionId = tx.Id, StartTime = tx.Start, EndTime = tx.End, CurrencyId = 1, Price = type.Cost, PriceWithAdminCharges = type.Cost,
                    AuthCode = tx.AuthCode, OrderReference = tx.OrderReference, ProductId = type.PermitTypeID, ProductReference = permit.Reference,
                    RateType = type.DurationType, Quantity = quantity,
                });
            });

            // Booking spends one credit of the rate and books a visitor session from StartTime.
            Map(app, "POST", "core/VisitorPermits/Book", true, c =>
            {
                var rateId = c.Int("RateId");
                var type = c.S.PermitTypes.FirstOrDefault(t => t.RateId == rateId) ?? throw new ApiError(400, "Unknown visitor rate.");
                if (!c.User.Credits.TryGetValue(rateId, out var left) || left <= 0) return Fail(400, "You have no " + type.RateName + " visitor credits left.");
                var vehicle = c.S.VehicleFor(c.User, c.Long("VehicleId")) ?? throw new ApiError(400, "Vehicle not found.");
                var permit = c.S.Permits.FirstOrDefault(p => p.PermitTypeIds.Contains(type.PermitTypeID));
                var start = c.Date("StartTime");
                var tx = ParkingApi.NewTransaction(c.S, c.User, c.S.Location(permit?.LocationId ?? 0), 4, start, ParkingApi.AddUnits(start, type.RateTypeId, type.RateQuantity), type.RateQuantity, 0);
                tx.RateId = rateId;
                tx.RateTypeId = type.RateTypeId;
                tx.VehicleIds.Add(vehicle.Id);
                tx.PaymentTypeName = "Visitor credit";
                c.User.Credits[rateId] = left - 1;
                return Ok(new VisitorBookingResponse
                {
                    TransactionId = tx.Id, StartTime = tx.Start, EndTime = tx.End, CurrencyId = 1, OrderReference = tx.OrderReference, AuthCode = tx.AuthCode,
                    ProductId = type.PermitTypeID, ProductReference = permit?.Reference, RateType = ParkingApi.RateTypeNames[type.RateTypeId], Quantity = type.RateQuantity,
                });
            });

            Map(app, "POST", "core/Notes", true, c =>
            {
                c.S.Notes.Add(new NoteRec
                {
                    Id = c.S.NextId(), UserId = c.User.Id, NoteTypeId = c.Int("NoteTypeId"), ReferenceRecordId = c.Long("ReferenceRecordId"),
                    CreatedUserId = c.User.Id, ShortNote = c.Str("ShortNote"), LongNote = c.Str("LongNote"), DateAdded = c.S.Now,
                });
                return Empty();
            });

            // By type and reference (the client spells the key `referecenRecordId`), newest first.
            Map(app, "GET", "core/Notes", true, c =>
            {
                var type = c.Int("noteTypeId");
                var reference = c.Long("referecenRecordId", c.Long("referenceRecordId", 0));
                var all = c.S.Notes.Where(n => n.UserId == c.User.Id && n.NoteTypeId == type && n.ReferenceRecordId == reference)
                    .OrderByDescending(n => n.DateAdded).ThenByDescending(n => n.Id).ToList();
                var pageSize = c.Int("pageSize", 20);
                var page = all.Skip(Math.Max(0, c.Int("lastRow", 0))).Take(pageSize > 0 ? pageSize : all.Count);
                return Ok(new Notes
                {
                    TotalRowCount = all.Count,
                    NoteDetails = page.Select(n => new NoteDetails
                    {
                        NoteId = n.Id, ShortNote = n.ShortNote, LongNote = n.LongNote, NoteTypeId = n.NoteTypeId, ReferenceRecordId = n.ReferenceRecordId,
                        CreatedUser = c.User.Email, DateAdded = n.DateAdded,
                    }).ToList(),
                });
            });
        }

        private static IEnumerable<UserPermitRec> Linked(Call c) => c.S.UserPermits.Where(up => up.UserId == c.User.Id && !up.Archived);

        /// <summary>By client (when given), reference (any case) and PIN.</summary>
        private static PermitRec Find(ApiState s, int clientId, string reference, string pin) =>
            string.IsNullOrWhiteSpace(reference) ? null :
            s.Permits.FirstOrDefault(p => (clientId <= 0 || p.ClientId == clientId) && string.Equals(p.Reference, reference.Trim(), StringComparison.OrdinalIgnoreCase) && p.Pin == (pin ?? "").Trim());

        private static IEnumerable<PermitTypeRec> Types(ApiState s, PermitRec permit) => s.PermitTypes.Where(t => permit.PermitTypeIds.Contains(t.PermitTypeID));
    }
}
