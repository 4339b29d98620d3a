namespace Lorvonia.Core.Enums
{
    /// <summary>
    /// A booking's TransactionStatusId: 4 is a successful, active booking; 5 and above are refunded.
    /// </summary>
    public enum BookingStatus
    {
        Active = 4
    }
}
