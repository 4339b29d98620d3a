/*
 * Authentication result that carries only a reason text, set once through the constructor.
 */
namespace Lorvonia.Core.API
{
    public class AuthenticationFailure : AuthenticationResult
    {
        public AuthenticationFailure(string reason)
        {
            Reason = reason;
        }

        public string Reason { get; private set; }
    }
}
