namespace Lorvonia.Core.API
{
    /// <summary>
    /// How the server matched the account for a password reset (UserForgotPasswordResult.MatchType);
    /// any other value means no account matched.
    /// </summary>
    public enum ForgotPasswordMatch
    {
        Email = 1,
        Mobile = 2
    }
}
