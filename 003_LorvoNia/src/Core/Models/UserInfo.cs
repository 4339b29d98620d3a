/*
 * Extends SuccessResponse with a user's identity, contact and profile fields, an AddressDto
 * address, a registration flag and a login provider string.
 */
using Lorvonia.Core.Comms;
using LorvoNia.Common.Dto.UserManagement;
using System;

namespace Lorvonia.Core.Models
{
    public class UserInfo : SuccessResponse
    {
        public long UserId { get; set; }
        public string Username { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// These values are nullable, so a response that omits them leaves null rather than zero or
        /// the minimum date, and readers must check HasValue before use.
        /// </summary>
        public DateTime? DateOfBirth { get; set; }
        public string RoleName { get; set; }
        public int? ClientId { get; set; }
        public int? GenderId { get; set; }
        public int? TitleId { get; set; }
        public string LandLinePhone { get; set; }
        public AddressDto Address { get; set; }
        public bool HasRegistered { get; set; }
        public string LoginProvider { get; set; }
    }
}
