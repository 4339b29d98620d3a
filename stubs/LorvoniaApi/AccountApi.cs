// Stands in for the app's servers: accounts, tokens, preferences, configuration, customer queries and
// the address finder of the replacement core API.
using System;
using System.Collections.Generic;
using System.Linq;
using Lorvonia.Core.Models;
using LorvoNia.Common.DomainEntities.Parking;
using LorvoNia.Common.DomainEntities.UserManagement;
using LorvoNia.Common.Dto.UserManagement;
using Microsoft.AspNetCore.Builder;
using static LorvoniaApi.Api;

namespace LorvoniaApi
{
    public static class AccountApi
    {
        public static void Add(WebApplication app)
        {
            // Bad credentials and bad refresh tokens are 400, never 401 (a 401 makes the client refresh).
            Map(app, "POST", "core/Token", false, c =>
            {
                switch (c.Str("grant_type"))
                {
                    case "password":
                        var user = c.S.FindUser(c.Str("Username"));
                        if (user == null || user.PasswordHash != ApiState.Hash(c.Str("Password") ?? ""))
                            return InvalidGrant("The user name or password is incorrect.");
                        return Ok(c.S.IssueTokens(user));
                    case "refresh_token":
                        var refresh = c.Str("refresh_token") ?? "";
                        if (!c.S.RefreshTokens.TryGetValue(refresh, out var userId))
                            return InvalidGrant("The refresh token is invalid or has expired.");
                        c.S.RefreshTokens.Remove(refresh);
                        return Ok(c.S.IssueTokens(c.S.UserById(userId)));
                    default:
                        return With(400, new { error = "unsupported_grant_type", error_description = "grant_type must be password or refresh_token." });
                }
            });

            Map(app, "POST", "core/Account/Register", false, c =>
            {
                var m = c.Json<RegisterBindingModel>();
                if (string.IsNullOrWhiteSpace(m.Email) || !m.Email.Contains("@")) return Fail(400, "A valid email address is required.");
                if (string.IsNullOrWhiteSpace(m.PhoneNumber)) return Fail(400, "A mobile number is required.");
                CheckPassword(m.Password, m.ConfirmPassword);
                CheckUnique(c.S, null, m.Email, m.PhoneNumber);
                var user = new UserRec
                {
                    Id = c.S.NextId(), Email = m.Email.Trim(), PhoneNumber = m.PhoneNumber.Trim(), PasswordHash = ApiState.Hash(m.Password),
                    FirstName = m.FirstName, LastName = m.LastName, GenderId = m.GenderId, TitleId = m.TitleId, LandLinePhone = m.LandLinePhone,
                    Address = m.Address, ClientId = m.ClientId, DateOfBirth = m.DateOfBirth.Year > 1 ? m.DateOfBirth : (DateTime?)null,
                };
                c.S.Users.Add(user);
                SaveSettings(c.S, user, m.UserSettings);
                return Ok(c.S.IssueTokens(user));
            });

            Map(app, "GET", "core/Account/UserInfo", true, c =>
            {
                var u = c.User;
                return Ok(new UserInfo
                {
                    UserId = u.Id, Username = u.Email, Email = u.Email, PhoneNumber = u.PhoneNumber, FirstName = u.FirstName, LastName = u.LastName,
                    DateOfBirth = u.DateOfBirth, ClientId = u.ClientId, GenderId = u.GenderId, TitleId = u.TitleId, LandLinePhone = u.LandLinePhone,
                    Address = u.Address, HasRegistered = true,
                });
            });

            Map(app, "POST", "core/Account/UpdateUser", true, c =>
            {
                var m = c.Json<UserDetails>();
                if (string.IsNullOrWhiteSpace(m.Email) || !m.Email.Contains("@")) return Fail(400, "A valid email address is required.");
                if (string.IsNullOrWhiteSpace(m.PhoneNumber)) return Fail(400, "A mobile number is required.");
                CheckUnique(c.S, c.User, m.Email, m.PhoneNumber);
                var u = c.User;
                u.Email = m.Email.Trim();
                u.PhoneNumber = m.PhoneNumber.Trim();
                u.FirstName = m.FirstName;
                u.LastName = m.LastName;
                u.TitleId = m.TitleId ?? u.TitleId;
                u.GenderId = m.GenderId ?? u.GenderId;
                u.LandLinePhone = m.LandLinePhone ?? u.LandLinePhone;
                if (m.DateOfBirth.Year > 1) u.DateOfBirth = m.DateOfBirth;   // 0001-01-01 = not sent
                if (m.Address != null) u.Address = m.Address;
                return Empty();
            });

            Map(app, "POST", "core/Account/ChangePassword", true, c =>
            {
                if (c.User.PasswordHash != ApiState.Hash(c.Str("OldPassword") ?? "")) return Fail(400, "Incorrect password.");
                CheckPassword(c.Str("NewPassword"), c.Str("ConfirmPassword"));
                c.User.PasswordHash = ApiState.Hash(c.Str("NewPassword"));
                return Empty();
            });

            // MatchType 1 = e-mail, 2 = mobile (Lorvonia.Core.API.ForgotPasswordMatch), 0 = no account.
            Map(app, "POST", "core/Account/ForgotPasswordAndReturnMatch", false, c =>
            {
                var name = c.Need("Username").Trim();
                var user = c.S.FindUser(name);
                if (user == null) return Ok(new ForgotPasswordAndReturnMatch { MatchType = 0, MaskedCommString = "" });
                var byEmail = name.Contains("@");
                c.S.Record("password-reset", user, 0, byEmail ? user.Email : user.PhoneNumber, "Reset your password", c.Str("CallBackUrl"));
                return Ok(new ForgotPasswordAndReturnMatch
                {
                    MatchType = byEmail ? 1 : 2,
                    MaskedCommString = byEmail ? MaskEmail(user.Email) : new string('*', Math.Max(0, user.PhoneNumber.Length - 4)) + user.PhoneNumber.Substring(Math.Max(0, user.PhoneNumber.Length - 4)),
                });
            });

            Map(app, "GET", "core/Preferences", true, c => Ok(new UserSettingsList(c.User.Settings.OrderBy(s => s.TypeId).ToList())));

            Map(app, "POST", "core/Preferences/Add", true, c =>
            {
                SaveSettings(c.S, c.User, c.Json<AddUserSettingsRequest>().UserSettings);
                return Empty();
            });

            Map(app, "POST", "core/Preferences/AddDeviceToken", true, c =>
            {
                var token = c.Need("deviceToken");
                if (!c.User.DeviceTokens.Contains(token)) c.User.DeviceTokens.Add(token);
                return Empty();
            });

            // Per channel, and per client when ClientId is sent (falling back to the channel's own).
            Map(app, "GET", "core/Configuration", false, c =>
            {
                var channel = c.Int("channelId");
                var client = c.Int("ClientId", -1);
                var config = c.S.Configurations.FirstOrDefault(x => x.ChannelId == channel && x.ClientId == client)
                          ?? c.S.Configurations.FirstOrDefault(x => x.ChannelId == channel && x.ClientId == null);
                if (config == null) return Fail(404, "No configuration for channel " + channel + ".");
                return Ok(new Configuration { ClientId = config.ClientId ?? 0, ClientName = config.ClientName, AdvertisingLevel = config.AdvertisingLevel, Attributes = config.Attributes });
            });

            Map(app, "POST", "core/CustomerQuery", false, c =>
            {
                var email = c.Need("ContactEmail");
                if (!email.Contains("@")) return Fail(400, "A valid contact email is required.");
                c.S.Record("customer-query", null, 0, email, c.Str("Subject"), c.Need("Message"));
                return Empty();
            });

            Map(app, "GET", "core/Address/Find", false, c =>
            {
                var house = (c.Str("houseNameNo") ?? "").Trim();
                var postcode = Postcode(c.Str("postcode"));
                var found = c.S.Addresses.FirstOrDefault(a => Postcode(a.Address.PostCode) == postcode && string.Equals(a.HouseNameNo, house, StringComparison.OrdinalIgnoreCase));
                return found == null ? Fail(404, "No address found for that house and postcode.") : Ok(found.Address);
            });
        }

        private static Reply InvalidGrant(string description) => With(400, new { error = "invalid_grant", error_description = description });

        private static string Postcode(string p) => new string((p ?? "").Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();

        private static string MaskEmail(string email)
        {
            var at = email.IndexOf('@');
            return at <= 1 ? email : email[0] + new string('*', at - 1) + email.Substring(at);
        }

        private static void CheckPassword(string password, string confirm)
        {
            if (string.IsNullOrEmpty(password) || password.Length < 6 || password.Length > 100)
                throw new ApiError(400, "The password must be at least 6 characters long.");
            if (password != confirm)
                throw new ApiError(400, "The password and confirmation password do not match.");
        }

        private static void CheckUnique(ApiState s, UserRec self, string email, string phone)
        {
            if (s.Users.Any(u => u != self && string.Equals(u.Email, email.Trim(), StringComparison.OrdinalIgnoreCase)))
                throw new ApiError(400, "Email '" + email.Trim() + "' is already taken.");
            if (s.Users.Any(u => u != self && ApiState.NormalisePhone(u.PhoneNumber) == ApiState.NormalisePhone(phone)))
                throw new ApiError(400, "Mobile number '" + phone.Trim() + "' is already registered.");
        }

        /// <summary>Upsert by TypeId.</summary>
        private static void SaveSettings(ApiState s, UserRec user, IEnumerable<UserSettingDetails> settings)
        {
            foreach (var d in settings ?? Enumerable.Empty<UserSettingDetails>())
            {
                var existing = user.Settings.FirstOrDefault(x => x.TypeId == d.TypeId);
                if (existing == null) user.Settings.Add(new UserSetting { SettingId = s.NextId(), TypeId = d.TypeId, Value = d.Value, DateAdded = s.Now });
                else existing.Value = d.Value;
            }
        }
    }
}
