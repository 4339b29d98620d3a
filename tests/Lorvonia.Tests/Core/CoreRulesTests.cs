/*
 * Checks core rules in isolation. The caching view model locator must hand back one instance of
 * FAQViewModel but a new AboutLorvoniaViewModel each time. The sign up and change password
 * services must refuse bad input with an exact message and a false Success flag.
 */
using Cirrious.CrossCore.IoC;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core;
using Lorvonia.Core.Services;
using Lorvonia.Core.ViewModels;
using Xunit;

namespace Lorvonia.Tests.Core
{
    /// <summary>Core rules that the jobs rest on and that need no server.</summary>
    public class CoreRulesTests
    {
        [Fact]
        public void CachingLocatorReusesCacheableViewModelsOnly()
        {
            // The container is reset and the app's own initialisation is run before the locator is
            // built, so the view models it loads come from a fresh set of registrations.
            MvxSimpleIoCContainer.Initialize();
            new App().Initialize();
            var locator = new CacheableViewModelLocator();

            // Asking twice for FAQViewModel must return the very same object, while
            // AboutLorvoniaViewModel must be created anew on each load.
            var faq = locator.Load(typeof(FAQViewModel), null, null);
            Assert.Same(faq, locator.Load(typeof(FAQViewModel), null, null));

            var about = locator.Load(typeof(AboutLorvoniaViewModel), null, null);
            Assert.NotSame(about, locator.Load(typeof(AboutLorvoniaViewModel), null, null));
        }

        [Theory]
        [InlineData("", "a@b.com", "Passw0rd", "Passw0rd", true, "Please enter your mobile number")]
        [InlineData("447700900123", "not-an-email", "Passw0rd", "Passw0rd", true, "Please enter a valid email address")]
        [InlineData("447700900123", "a@b.com", "password", "password", true, "Your password must be 6 to 20 characters long and contain at least one number, one lower case and one upper case letter")]
        [InlineData("447700900123", "a@b.com", "Passw0rd", "Passw0rd", false, "You must view and accept the terms and conditions and privacy policy to proceed")]
        public void SignUpChecksItsFieldsBeforeCallingTheServer(string mobile, string email, string password, string repeat, bool terms, string reason)
        {
            // Each row breaks exactly one field rule while the others hold, so the returned
            // message shows which check stopped the sign up.
            var result = new UserManagementService().SignUp(mobile, email, password, repeat, terms, false, false, false, false, false, 4);

            Assert.False(result.Success);
            Assert.Equal(reason, result.Result);
        }

        [Theory]
        [InlineData("", "Passw0rd", "Passw0rd", "Please enter your old password")]
        [InlineData("Passw0rd", "Passw0rd", "Passw0rd", "New password cannot be same as the old password. Please enter a new password")]
        public void ChangePasswordChecksItsFieldsBeforeCallingTheServer(string oldPassword, string newPassword, string confirm, string reason)
        {
            // Row one leaves the old password empty. Row two reuses it as the new password, which
            // is refused even though the confirmation matches.
            var result = new UserManagementService().ChangePassword("token", oldPassword, newPassword, confirm);

            Assert.False(result.Success);
            Assert.Equal(reason, result.Result);
        }
    }
}
