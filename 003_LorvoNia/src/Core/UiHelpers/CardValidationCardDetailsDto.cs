/*
 * Carries the card number, expiry month and year, and security code used for card validation.
 */
namespace Lorvonia.Core.UiHelpers
{
    public class CardValidationCardDetailsDto
    {
        public string CardNumber { get; set; }
        public int ExpiryMonth { get; set; }
        public int ExpiryYear { get; set; }
        public string SecurityCode { get; set; }
    }
}
