namespace LorvoNia.Common.DomainEntities.UserManagement
{
    using Lorvonia.Core.Comms;

    /// <summary>
    /// Defines the <see cref="ForgotPasswordAndReturnMatch" />.
    /// </summary>
    public class ForgotPasswordAndReturnMatch : SuccessResponse
    {
        /// <summary>
        /// Gets or sets the MatchType.
        /// </summary>
        public int MatchType { get; set; }

        /// <summary>
        /// Gets or sets the MaskedCommString.
        /// </summary>
        public string MaskedCommString { get; set; }
    }
}
