namespace LorvoNia.Common.DomainEntities.UserManagement
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    using LorvoNia.Common.Dto.UserManagement;

    /// <summary>
    /// Defines the <see cref="AddVehicle" />.
    /// </summary>
    public class AddVehicle
    {
        /// <summary>
        /// Gets or sets the Vrm.
        /// </summary>
        public string Vrm { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsDefault.
        /// </summary>
        public bool IsDefault { get; set; }
    }

    /// <summary>
    /// Defines the <see cref="AddExternalLoginBindingModel" />.
    /// </summary>
    public class AddExternalLoginBindingModel
    {
        /// <summary>
        /// Gets or sets the ExternalAccessToken.
        /// </summary>
        [Required]
        [Display(Name = "External access token")]
        public string ExternalAccessToken { get; set; }
    }

    /// <summary>
    /// Defines the <see cref="ChangePasswordBindingModel" />.
    /// </summary>
    public class ChangePasswordBindingModel
    {
        /// <summary>
        /// Gets or sets the OldPassword.
        /// </summary>
        [Required]
        [DataType(DataType.Password)]
        [Display(Name = "Current password")]
        public string OldPassword { get; set; }

        /// <summary>
        /// Gets or sets the NewPassword.
        /// </summary>
        [Required]
        [StringLength(
            100,
            ErrorMessage = "The {0} must be at least {2} characters long.",
            MinimumLength = 6)]
        [DataType(DataType.Password)]
        [Display(Name = "New password")]
        public string NewPassword { get; set; }

        /// <summary>
        /// Gets or sets the ConfirmPassword.
        /// </summary>
        [DataType(DataType.Password)]
        [Display(Name = "Confirm new password")]
        public string ConfirmPassword { get; set; }
    }

    /// <summary>
    /// Defines the <see cref="RegisterBindingModel" />.
    /// </summary>
    public class RegisterBindingModel
    {
        /// <summary>
        /// Email and PhoneNumber carry no Required attribute, so validation accepts an account
        /// without either.
        /// </summary>
        [Display(Name = "Email")]
        public string Email { get; set; }

        /// <summary>
        /// Validation does not check that this holds a phone number.
        /// </summary>
        [Display(Name = "PhoneNumber")]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Gets or sets the Password.
        /// </summary>
        [Required]
        [StringLength(
            100,
            ErrorMessage = "The {0} must be at least {2} characters long.",
            MinimumLength = 6)]
        [DataType(DataType.Password)]
        [Display(Name = "Password")]
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets the ConfirmPassword.
        /// </summary>
        [DataType(DataType.Password)]
        [Display(Name = "Confirm password")]
        public string ConfirmPassword { get; set; }

        /// <summary>
        /// Gets or sets the FirstName.
        /// </summary>
        [Display(Name = "First Name")]
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the LastName.
        /// </summary>
        [Display(Name = "Last Name")]
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets the DateOfBirth.
        /// </summary>
        [Display(Name = "Date Of Birth")]
        public DateTime DateOfBirth { get; set; }

        /// <summary>
        /// Gets or sets the RoleName.
        /// </summary>
        [Display(Name = "Role Name")]
        public string RoleName { get; set; }

        /// <summary>
        /// Gets or sets the ClientId.
        /// </summary>
        [Display(Name = "Client Id")]
        public int ClientId { get; set; }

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
        /// Optional second contact number, kept apart from PhoneNumber.
        /// </summary>
        [Display(Name = "Land Line Phone")]
        public string LandLinePhone { get; set; }

        /// <summary>
        /// Address can be null; AddressDto validates none of its own fields.
        /// </summary>
        [Display(Name = "Address")]
        public AddressDto Address { get; set; }

        /// <summary>
        /// Settings sent together with the new account, in the same shape that
        /// AddUserSettingsRequest uses.
        /// </summary>
        public IList<UserSettingDetails> UserSettings { get; set; }
    }

    /// <summary>
    /// Defines the <see cref="RegisterExternalBindingModel" />.
    /// </summary>
    public class RegisterExternalBindingModel
    {

        /// <summary>
        /// Gets or sets the Email.
        /// </summary>
        [Display(Name = "Email")]
        public string Email { get; set; }


        /// <summary>
        /// Registration through an external login, so unlike RegisterBindingModel this class has no
        /// password fields.
        /// </summary>
        [Display(Name = "PhoneNumber")]
        public string PhoneNumber { get; set; }


        /// <summary>
        /// Gets or sets the FirstName.
        /// </summary>
        [Display(Name = "First Name")]
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the LastName.
        /// </summary>
        [Display(Name = "Last Name")]
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets the DateOfBirth.
        /// </summary>
        [Display(Name = "Date Of Birth")]
        public DateTime DateOfBirth { get; set; }

        /// <summary>
        /// Gets or sets the RoleName.
        /// </summary>
        [Display(Name = "Role Name")]
        public string RoleName { get; set; }

        /// <summary>
        /// Gets or sets the ClientId.
        /// </summary>
        [Display(Name = "Client Company Id")]
        public int ClientId { get; set; }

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
        /// Optional second contact number, kept apart from PhoneNumber.
        /// </summary>
        [Display(Name = "Land Line Phone")]
        public string LandLinePhone { get; set; }

        /// <summary>
        /// Address can be null, just as it can in RegisterBindingModel.
        /// </summary>
        [Display(Name = "Address")]
        public AddressDto Address { get; set; }

        /// <summary>
        /// Settings sent together with the externally registered account.
        /// </summary>
        public IList<UserSettingDetails> UserSettings { get; set; }
    }

    /// <summary>
    /// Defines the <see cref="RemoveLoginBindingModel" />.
    /// </summary>
    public class RemoveLoginBindingModel
    {
        /// <summary>
        /// Gets or sets the LoginProvider.
        /// </summary>
        [Required]
        [Display(Name = "Login provider")]
        public string LoginProvider { get; set; }

        /// <summary>
        /// Gets or sets the ProviderKey.
        /// </summary>
        [Required]
        [Display(Name = "Provider key")]
        public string ProviderKey { get; set; }
    }

    /// <summary>
    /// Defines the <see cref="SetPasswordBindingModel" />.
    /// </summary>
    public class SetPasswordBindingModel
    {
        /// <summary>
        /// Gets or sets the NewPassword.
        /// </summary>
        [Required]
        [StringLength(
            100,
            ErrorMessage = "The {0} must be at least {2} characters long.",
            MinimumLength = 6)]
        [DataType(DataType.Password)]
        [Display(Name = "New password")]
        public string NewPassword { get; set; }

        /// <summary>
        /// Gets or sets the ConfirmPassword.
        /// </summary>
        [DataType(DataType.Password)]
        [Display(Name = "Confirm new password")]
        public string ConfirmPassword { get; set; }
    }
}
