// Stands in for the app's servers: car parks, occupancy, tariffs, bookings (with extensions, pass hours,
// the parking pass itself and the health records), transactions, receipts and refunds of the
// replacement core API.
using System;
using System.Collections.Generic;
using System.Linq;
using LorvoNia.Common.DomainEntities.Parking;
using LorvoNia.Common.DomainEntities.TariffEngine;
using LorvoNia.Common.DomainEntities.UserManagement;
using Microsoft.AspNetCore.Builder;
using static LorvoniaApi.Api;

namespace LorvoniaApi
{
    public static class ParkingApi
    {
        /// <summary>Rate type ids as in Core's Data/RateTypes.xml.</summary>
        public static readonly string[] RateTypeNames = { "", "Minutes", "Hours", "Days", "Weeks", "Months" };

        public static void Add(WebApplication app)
        {
            Map(app, "GET", "core/Location/ActiveLocations", false, c =>
                Ok(new ConcisedLocationDetailsModel { ConcisedLocationDetails = Listed(c).Select(l => Concise(c.S, l, 0)).ToList() }));

            // Distance in metres from latitude/longitude, nearest first.
            Map(app, "GET", "core/Location/GetNearest", false, c =>
            {
                double lat = c.Dbl("latitude", double.NaN), lng = c.Dbl("longitude", double.NaN);
                if (double.IsNaN(lat) || double.IsNaN(lng)) return Fail(400, "latitude and longitude are required.");
                var list = Listed(c).Select(l => Concise(c.S, l, Metres(lat, lng, l.Address.Latitude, l.Address.Longitude))).OrderBy(l => l.Distance).ToList();
                return Ok(new ConcisedLocationDetailsModel { ConcisedLocationDetails = list });
            });

            Map(app, "GET", "core/Location/GetLocationDetails", false, c =>
            {
                var reference = c.Need("reference").Trim();
                var l = c.S.Locations.FirstOrDefault(x => string.Equals(x.Reference, reference, StringComparison.OrdinalIgnoreCase));
                if (l == null) return Fail(404, "Location " + reference + " not found.");
                return Ok(new LocationDetails
                {
                    LocationId = l.LocationId, ClientId = l.ClientId, Name = l.Name, Reference = l.Reference, Description = l.Description ?? "",
                    Address = l.Address, Capacity = l.Capacity, AdvertisingLevel = l.AdvertisingLevel, URL = l.URL,
                    Rates = l.Rates.Select(r => new Rate { RateTypeId = r.RateTypeId, RateTypeName = RateTypeNames[r.RateTypeId], LowerLimit = r.LowerLimit, UpperLimit = r.UpperLimit, AllowPrebook = r.AllowPrebook }).ToList(),
                    LocationTimings = new List<LocationTimings>(),
                });
            });

            Map(app, "GET", "core/Location/OccupancyByClientId", false, c => Occupancy(c, c.Int("clientId", 0)));
            Map(app, "GET", "core/Location/Occupancy", false, c => Occupancy(c, 0));

            Map(app, "POST", "core/Park/Tariff/Enquiry", true, c =>
            {
                var q = Price(c);
                return Ok(new SessionRate
                {
                    RateId = q.Rate.RateTypeId, StartTime = q.Start, EndTime = q.End, CurrencyId = 1, Price = q.Price,
                    PriceWithAdminCharges = q.Price + q.Admin, PriceDescription = q.AdminText, Extension = q.Previous != null,
                });
            });

            Map(app, "POST", "core/Park/Bookings/Create", true, c =>
            {
                var q = Price(c);
                var cardId = c.Long("CardId", -1);
                if (!q.PassHours.HasValue && !(cardId == -1 && !string.IsNullOrEmpty(c.Str("ApplePayToken"))) && c.S.CardFor(c.User, cardId) == null)
                    return Fail(400, cardId == -1 ? "Please specify a payment option." : "Payment card not found.");

                var tx = NewTransaction(c.S, c.User, q.Location, q.Location.ProductTypeId, q.Start, q.End, c.Int("Quantity"), q.Price + q.Admin);
                tx.RateTypeId = q.Rate.RateTypeId;
                tx.VehicleIds.Add(q.Vehicle.Id);
                tx.CardId = cardId;
                tx.PreviousTransactionId = q.Previous?.Id;
                tx.PaymentTypeName = q.PassHours.HasValue ? "Parking pass" : cardId == -1 ? "Wallet" : "Card";
                if (q.PassHours.HasValue)
                {
                    c.User.Pass.Unused[q.Zone] -= q.PassHours.Value;
                    tx.PassHours = q.PassHours.Value;
                    tx.PassZone = q.Zone;
                }
                if (q.Location.PassProductId.HasValue) BuyPass(c.User, q.Location, tx);
                return Ok(new BookingResponse
                {
                    TransactionId = tx.Id, StartTime = tx.Start, EndTime = tx.End, CurrencyId = 1, Price = q.Price, PriceWithAdminCharges = tx.Cost,
                    PriceDescription = q.AdminText, Extension = q.Previous != null, AuthCode = tx.AuthCode, OrderReference = tx.OrderReference,
                });
            });

            // Newest first, paged by lastRow (rows already seen) and pageSize.
            Map(app, "GET", "core/Park/Transactions/List", true, c =>
            {
                var all = c.S.Transactions.Where(t => t.UserId == c.User.Id).OrderByDescending(t => t.PaymentConfirmed).ThenByDescending(t => t.Id).ToList();
                var pageSize = c.Int("pageSize", 20);
                var page = all.Skip(Math.Max(0, c.Int("lastRow", 0))).Take(pageSize > 0 ? pageSize : all.Count);
                return Ok(new ParkingTransactions { Transactions = page.Select(t => Concise(c.S, t)).ToList(), TotalRowCount = all.Count });
            });

            Map(app, "GET", "core/Park/Bookings/Pass", true, c =>
            {
                var pass = c.User.Pass;
                if (pass == null || pass.ProductId != c.Int("productId") || pass.EndTime <= c.S.Now) return Fail(404, "No active parking pass.");
                return Ok(new ParkingPassResponse
                {
                    TransactionId = pass.TransactionId, StartTime = pass.StartTime, EndTime = pass.EndTime, ProductId = pass.ProductId,
                    Unused = pass.Unused.Select(z => new ParkingPassResponse.UnusedHours { Zone = z.Key, Hours = z.Value }).ToList(),
                });
            });

            Map(app, "POST", "core/Park/Receipt/Generate", true, c =>
            {
                var tx = OwnTransaction(c, c.Long("transactionId"));
                if (string.IsNullOrEmpty(c.User.Email)) return Fail(400, "There is no email address on your account.");
                c.S.Record("receipt", c.User, tx.Id, c.User.Email, "Your receipt " + tx.OrderReference, string.Format("{0:0.00} GBP", tx.Cost), tx.Cost);
                return Empty();
            });

            // Self-refund: only the user's own, not yet refunded, within the refund window of payment.
            Map(app, "POST", "core/Park/Bookings/Refund", true, c =>
            {
                var tx = OwnTransaction(c, c.Long("TransactionId"));
                if (tx.StatusId == 5) return Fail(400, "This booking has already been refunded.");
                if (c.S.Now > tx.PaymentConfirmed + c.S.RefundWindow)
                    return Fail(400, string.Format("Refunds can only be made within {0} minutes of payment. Please contact support.", (int)c.S.RefundWindow.TotalMinutes));
                var amount = c.Dec("RefundAmount");
                if (amount <= 0 || amount > tx.Cost) return Fail(400, "The refund amount must be more than zero and no more than the amount paid.");
                tx.StatusId = 5;
                if (tx.PassHours > 0 && c.User.Pass != null && c.User.Pass.Unused.ContainsKey(tx.PassZone)) c.User.Pass.Unused[tx.PassZone] += tx.PassHours;
                c.S.Record("refund", c.User, tx.Id, c.User.Email, "Refund " + tx.OrderReference, c.Str("RefundDescription"), amount);
                return Empty();
            });
        }

        /// <summary>A priced session: EndTime = StartTime + Quantity x the rate type's unit; an active
        /// session of the same vehicle at the same car park is extended from its EndTime.</summary>
        private sealed class Quote
        {
            public LocationRec Location;
            public RateRec Rate;
            public VehicleRec Vehicle;
            public DateTime Start, End;
            public decimal Price, Admin;
            public string AdminText = "", Zone;
            public TxRec Previous;
            public decimal? PassHours;
        }

        private static Quote Price(Call c)
        {
            var s = c.S;
            var q = new Quote { Location = s.Location(c.Int("LocationId")) ?? throw new ApiError(400, "Location not found.") };
            var rateTypeId = c.Int("RateTypeId");
            q.Rate = q.Location.Rates.FirstOrDefault(r => r.RateTypeId == rateTypeId)
                ?? throw new ApiError(400, "This location cannot be booked by " + (rateTypeId > 0 && rateTypeId < RateTypeNames.Length ? RateTypeNames[rateTypeId] : "that duration") + ".");
            var quantity = c.Int("Quantity");
            if (quantity < q.Rate.LowerLimit || quantity > q.Rate.UpperLimit)
                throw new ApiError(400, string.Format("Please choose between {0} and {1} {2}.", q.Rate.LowerLimit, q.Rate.UpperLimit, RateTypeNames[rateTypeId]));
            q.Vehicle = s.VehicleFor(c.User, c.Long("VehicleId")) ?? throw new ApiError(400, "Vehicle not found.");
            q.Start = c.Date("StartTime");
            if (q.Start > s.Now.AddMinutes(5) && !q.Rate.AllowPrebook) throw new ApiError(400, "This location does not take advance bookings.");

            if (q.Location.ProductTypeId == 1 || q.Location.ProductTypeId == 6)
            {
                var now = s.Now;
                q.Previous = s.Transactions
                    .Where(t => t.UserId == c.User.Id && t.LocationId == q.Location.LocationId && t.VehicleIds.Contains(q.Vehicle.Id)
                             && t.StatusId == 4 && t.Start <= now && t.End > now && t.End >= q.Start)
                    .OrderByDescending(t => t.End).FirstOrDefault();
                if (q.Previous != null) q.Start = q.Previous.End;
            }
            q.End = AddUnits(q.Start, rateTypeId, quantity);
            q.Price = q.Rate.UnitPrice * quantity;

            if (c.Bool("PayWithParkingPass"))
            {
                q.Zone = Tag(q.Location.Description, "(Pass:")?.ToLowerInvariant();
                var pass = c.User.Pass;
                if (q.Zone == null || pass == null || pass.EndTime <= s.Now || !pass.Unused.ContainsKey(q.Zone))
                    throw new ApiError(400, "Your parking pass does not cover this location.");
                var hours = (decimal)Math.Ceiling((q.End - q.Start).TotalHours);
                if (pass.Unused[q.Zone] < hours)
                    throw new ApiError(400, string.Format("Not enough pass hours: {0} left in zone {1}, {2} needed.", pass.Unused[q.Zone], q.Zone, hours));
                q.PassHours = hours;
                q.Price = 0;
            }
            else if (q.Price > 0 && q.Location.AdminCharge > 0)
            {
                q.Admin = q.Location.AdminCharge;
                q.AdminText = string.Format("£{0:0.00} service charge", q.Admin);
            }
            return q;
        }

        public static DateTime AddUnits(DateTime start, int rateTypeId, int quantity)
        {
            switch (rateTypeId)
            {
                case 1: return start.AddMinutes(quantity);
                case 2: return start.AddHours(quantity);
                case 3: return start.AddDays(quantity);
                case 4: return start.AddDays(7 * quantity);
                case 5: return start.AddMonths(quantity);
                default: throw new ApiError(400, "Unknown rate type " + rateTypeId + ".");
            }
        }

        /// <summary>A new paid, active (status 4) transaction.</summary>
        public static TxRec NewTransaction(ApiState s, UserRec user, LocationRec location, int productTypeId, DateTime start, DateTime end, int quantity, decimal cost)
        {
            var tx = new TxRec
            {
                Id = s.NextId(), UserId = user.Id, LocationId = location?.LocationId ?? 0, ProductTypeId = productTypeId, Start = start, End = end,
                Quantity = quantity, Cost = cost, PaymentConfirmed = s.Now,
            };
            tx.OrderReference = "LV" + tx.Id.ToString("D8");
            tx.AuthCode = (tx.Id * 7919 % 1000000).ToString("D6");
            s.Transactions.Add(tx);
            return tx;
        }

        /// <summary>Booking the pass location buys (or extends) the pass: hours per zone per month.</summary>
        private static void BuyPass(UserRec user, LocationRec location, TxRec tx)
        {
            tx.ProductTypeId = 6;
            if (user.Pass == null || user.Pass.EndTime <= tx.Start || user.Pass.ProductId != location.PassProductId.Value)
                user.Pass = new PassRec { ProductId = location.PassProductId.Value, StartTime = tx.Start };
            user.Pass.TransactionId = tx.Id;
            user.Pass.EndTime = tx.End;
            var months = (tx.RateTypeId == 5 ? tx.Quantity : 1);
            foreach (var zone in location.PassHoursPerMonth)
                user.Pass.Unused[zone.Key.ToLowerInvariant()] = (user.Pass.Unused.TryGetValue(zone.Key.ToLowerInvariant(), out var h) ? h : 0) + zone.Value * months;
        }

        /// <summary>The text between a tag such as "(Pass:" and the next ")".</summary>
        public static string Tag(string description, string tag)
        {
            var i = (description ?? "").IndexOf(tag, StringComparison.OrdinalIgnoreCase);
            if (i < 0) return null;
            var rest = description.Substring(i + tag.Length);
            var end = rest.IndexOf(')');
            return end < 0 ? null : rest.Substring(0, end).Trim();
        }

        private static TxRec OwnTransaction(Call c, long id) =>
            c.S.Transactions.FirstOrDefault(t => t.Id == id && t.UserId == c.User.Id) ?? throw new ApiError(400, "Booking " + id + " was not found on your account.");

        private static IEnumerable<LocationRec> Listed(Call c)
        {
            var client = c.Int("clientId", 0);
            return c.S.Locations.Where(l => l.Bookable && (client <= 0 || l.ClientId == client));
        }

        /// <summary>Seeded occupancy plus the sessions active now.</summary>
        private static int? Occupied(ApiState s, LocationRec l)
        {
            var now = s.Now;
            var active = s.Transactions.Count(t => t.LocationId == l.LocationId && t.StatusId == 4 && t.Start <= now && t.End > now && (t.ProductTypeId == 1 || t.ProductTypeId == 4));
            return l.Occupancy.HasValue || active > 0 ? (l.Occupancy ?? 0) + active : (int?)null;
        }

        private static Reply Occupancy(Call c, int client) => Ok(new LocationOccupancyDetailsModel
        {
            OccupancyList = c.S.Locations.Where(l => client <= 0 || l.ClientId == client)
                .Select(l => new OccupancyDetails { ProductId = l.LocationId, Capacity = l.Capacity > 0 ? l.Capacity : (int?)null, Occupancy = Occupied(c.S, l) }).ToList(),
        });

        private static ConcisedLocationDetails Concise(ApiState s, LocationRec l, double distance)
        {
            var d = (ConcisedLocationDetails)Activator.CreateInstance(typeof(ConcisedLocationDetails), true);
            d.LocationId = l.LocationId;
            d.ClientId = l.ClientId;
            d.Name = l.Name;
            d.Description = l.Description;
            d.RatesDescription = l.RatesDescription;
            d.Reference = l.Reference;
            d.AdvertisingLevel = l.AdvertisingLevel;
            d.Latitude = l.Address.Latitude;
            d.Longitude = l.Address.Longitude;
            d.Distance = Math.Round(distance);
            var occupied = Occupied(s, l);
            if (occupied.HasValue) d.Occupancy = l.Capacity > 0 ? occupied.Value * 100 / l.Capacity : 10000 + occupied.Value;
            return d;
        }

        private static ConcisedTransactionDetails Concise(ApiState s, TxRec t)
        {
            var l = s.Location(t.LocationId);
            return new ConcisedTransactionDetails
            {
                TransactionId = t.Id, OrderReference = t.OrderReference, LocationId = t.LocationId, LocationCode = l?.Reference, LocationName = l?.Name,
                ProductTypeId = t.ProductTypeId, StartDateTime = t.Start, EndDateTime = t.End, PaymentConfirmedDateTime = t.PaymentConfirmed,
                StatusId = t.StatusId, StatusName = t.StatusId == 5 ? "Refunded" : "Paid", Cost = t.Cost, CurrencyId = t.CurrencyId, CurrencySymbol = "£",
                CurrencyHtmlCode = "&pound;", Quantity = t.Quantity, RateTypeId = t.RateTypeId, RateId = t.RateId,
                RateTypeName = t.RateTypeId.HasValue ? RateTypeNames[t.RateTypeId.Value] : null, PreviousTransactionId = t.PreviousTransactionId,
                PaymentTypeName = t.PaymentTypeName, PaymentCardId = t.CardId > 0 ? t.CardId : (long?)null,
                Vehicles = t.VehicleIds.Select(id => s.Vehicles.FirstOrDefault(v => v.Id == id)).Where(v => v != null)
                    .Select(v => new VehicleDetails { VehicleId = v.Id, Vrm = v.Vrm, Make = v.Make, Model = v.Model, Colour = v.Colour }).ToList(),
            };
        }

        /// <summary>Great-circle distance in metres (haversine).</summary>
        public static double Metres(double lat1, double lng1, double lat2, double lng2)
        {
            const double R = 6371000;
            double rad(double x) => x * Math.PI / 180;
            var a = Math.Pow(Math.Sin(rad(lat2 - lat1) / 2), 2) + Math.Cos(rad(lat1)) * Math.Cos(rad(lat2)) * Math.Pow(Math.Sin(rad(lng2 - lng1) / 2), 2);
            return 2 * R * Math.Asin(Math.Sqrt(a));
        }
    }
}
