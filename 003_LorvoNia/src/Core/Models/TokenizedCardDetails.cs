/*
 * Describes a stored card through its default and debit flags, card type, start and expiry dates,
 * hash, reference, holder name and masked number strings. It holds no logic.
 */
using System;

namespace Lorvonia.Core.Models
{
    public class TokenizedCardDetails
    {
        public bool IsDefault { get; set; }
        public bool IsDebit { get; set; }
        public string CardType { get; set; }
        public DateTime ExpiryDate { get; set; }
        public DateTime StartDate { get; set; }
        public string CardHash { get; set; }
        public string CardReference { get; set; }
        public string HoldersName { get; set; }
        public string MaskedCardNumber { get; set; }
        public string FirstStoreCardEaseReference { get; set; }
    }
}
