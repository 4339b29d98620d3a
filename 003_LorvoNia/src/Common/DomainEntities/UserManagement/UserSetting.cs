/*
 * A stored user setting: the type and value of UserSettingDetails, plus its own id and the date it
 * was added.
 */
namespace LorvoNia.Common.DomainEntities.UserManagement
{
    using System;

    public class UserSetting
    {
        public long SettingId { get; set; }

        public int TypeId { get; set; }

        public string Value { get; set; }

        public DateTime DateAdded { get; set; }
    }
}
