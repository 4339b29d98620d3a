namespace LorvoNia.Common.DomainEntities.Permit
{
    using System.Collections.Generic;

    using Lorvonia.Core.Comms;

    /// <summary>
    /// Defines the <see cref="PermitTypesModel" />.
    /// </summary>
    public class PermitTypesModel : SuccessResponse
    {
        /// <summary>
        /// Gets or sets the PermitTypes.
        /// </summary>
        public List<PermitType> PermitTypes { get; set; }
    }
}
