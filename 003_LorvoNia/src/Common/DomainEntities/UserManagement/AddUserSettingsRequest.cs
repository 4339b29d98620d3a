/*
 * Carries a batch of user settings, each a type and a value, to be added in one request.
 */
namespace LorvoNia.Common.DomainEntities.UserManagement
{
    using System.Collections.Generic;

    public class AddUserSettingsRequest
    {
        public IEnumerable<UserSettingDetails> UserSettings { get; set; }
    }
}
