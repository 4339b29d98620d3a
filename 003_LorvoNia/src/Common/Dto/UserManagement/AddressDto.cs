namespace LorvoNia.Common.Dto.UserManagement
{
    using System.ComponentModel.DataAnnotations;

   

    /// <summary>
    /// Defines the <see cref="AddressDto" />.
    /// </summary>
    public class AddressDto : Lorvonia.Core.Comms.SuccessResponse
    {
        /// <summary>
        /// Gets or sets the LineNumber1.
        /// </summary>
        [Display(Name = "Address Line1")]
        public string LineNumber1 { get; set; }

        /// <summary>
        /// Gets or sets the LineNumber2.
        /// </summary>
        public string LineNumber2 { get; set; }
        /// <summary>
        /// Gets or sets the LineNumber3.
        /// </summary>
        public string LineNumber3 { get; set; }
        /// <summary>
        /// Gets or sets the LineNumber4.
        /// </summary>
        public string LineNumber4 { get; set; }
        /// <summary>
        /// Gets or sets the LineNumber5.
        /// </summary>
        public string LineNumber5 { get; set; }
        /// <summary>
        /// Gets or sets the PostCode.
        /// </summary>
        [Display(Name = "PostCode")]
        public string PostCode { get; set; }
        /// <summary>
        /// Gets or sets the Latitude.
        /// </summary>
        public double Latitude { get; set; }
        /// <summary>
        /// Gets or sets the Longitude.
        /// </summary>
        public double Longitude { get; set; }

        /// <summary>
        /// Nullable, so an address may have no country.
        /// </summary>
        public int? CountryId { get; set; }
    }
}
