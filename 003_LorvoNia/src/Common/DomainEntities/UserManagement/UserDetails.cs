namespace LorvoNia.Common.DomainEntities.UserManagement
{
    using System;

    using LorvoNia.Common.Dto.UserManagement;

    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Defines the <see cref="UserDetails" />.
    /// </summary>
    public class UserDetails
    {
        /// <summary>
        /// Editable profile fields; no property here carries Required, so an update passes
        /// validation with any field empty.
        /// </summary>
        [Display(Name = "Email")]
        public string Email { get; set; }

        /// <summary>
        /// No format check applies to this value.
        /// </summary>
        [Display(Name = "PhoneNumber")]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Validation allows this to be empty.
        /// </summary>
        [Display(Name = "First Name")]
        public string FirstName { get; set; }

        /// <summary>
        /// Validation allows this to be empty.
        /// </summary>
        [Display(Name = "Last Name")]
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets the DateOfBirth.
        /// </summary>
        [Display(Name = "Date Of Birth")]
        public DateTime DateOfBirth { get; set; }

        /// <summary>
        /// Gets or sets the GenderId.
        /// </summary>
        [Display(Name = "Gender Id")]
        public int? GenderId { get; set; }

        /// <summary>
        /// Gets or sets the TitleId.
        /// </summary>
        [Display(Name = "Title Id")]
        public int? TitleId { get; set; }

        /// <summary>
        /// Kept apart from PhoneNumber.
        /// </summary>
        [Display(Name = "Land Line Phone")]
        public string LandLinePhone { get; set; }

        /// <summary>
        /// Can be null.
        /// </summary>
        [Display(Name = "Address")]
        public AddressDto Address { get; set; }
    }
}
