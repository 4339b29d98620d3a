namespace Lorvonia.Core.UiHelpers
{
    /// <summary>
    /// The card details that the card page hands back in its mobonpayment_ link, as JSON.
    /// </summary>
    public class EkashuCardValidatedData
    {
        public string ekashu_masked_card_number { get; set; }
        public string ekashu_expires_end_month { get; set; }
        public string ekashu_expires_end_year { get; set; }
        public string ekashu_transaction_id { get; set; }
        public string CardHash { get; set; }
        public string CardReference { get; set; }
        public string CardScheme { get; set; }
    }
}
