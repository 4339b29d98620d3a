/*
 * Starts a password reset. Username is required, while CallBackUrl is optional and has only a
 * display name.
 */
namespace LorvoNia.Common.DomainEntities.UserManagement
{
    using System.ComponentModel.DataAnnotations;

    public class ForgotPasswordViewModel
    {
        [Required]
        [Display(Name = "Username")]
        public string Username { get; set; }

        [Display(Name = "CallBackUrl")]
        public string CallBackUrl { get; set; }
    }
}
