/*
 * Wraps user settings in a response. The sequence is set once by the constructor, and its private
 * setter means it can't be replaced from outside the class afterwards.
 */
namespace LorvoNia.Common.DomainEntities.UserManagement
{
    using System.Collections.Generic;

    using Lorvonia.Core.Comms;

    public class UserSettingsList : SuccessResponse
    {
        public UserSettingsList(IEnumerable<UserSetting> userSettings)
        {
            this.UserSettings = userSettings;
        }

        public IEnumerable<UserSetting> UserSettings { get; private set; }
    }
}
