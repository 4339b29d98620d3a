using System.Collections.Generic;
using Lorvonia.Core.Comms;

namespace LorvoNia.Common.DomainEntities.Permit
{
    /// <summary>
    /// Defines the <see cref="UserPermitsModel" />.
    /// </summary>
    public class UserPermitsModel : SuccessResponse
    {
        /// <summary>
        /// Gets or sets the ActivePermits.
        /// </summary>
        public List<UserPermit> ActivePermits { get; set; }
    }
}
