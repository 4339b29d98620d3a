/*
 * Carries the address, port, password, terminal ID and transaction key used to reach a card
 * validation server.
 */
namespace Lorvonia.Core.UiHelpers
{
    public class CardValidationServerDetailsDto
    {
        public string URL { get; set; }
        public int Port { get; set; }
        public string Password { get; set; }
        public string TerminalID { get; set; }
        public string TransactionKey { get; set; }
    }
}
