namespace LorvoNia.Common.DomainEntities.UserManagement
{
    /// <summary>
    /// Defines the <see cref="ClientDetails" />.
    /// </summary>
    public class ClientDetails
    {
        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the StatusId.
        /// </summary>
        public int StatusId { get; set; }
    }
}
