/*
 * Form for the refresh-token grant, with grant_type preset as a public field.
 */
namespace Lorvonia.Core.Models
{
    public class RefreshTokenForm
    {
        public string refresh_token { get; set; }
        public string grant_type = "refresh_token";
    }
}
