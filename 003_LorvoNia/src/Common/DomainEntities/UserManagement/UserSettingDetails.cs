/*
 * One setting as a type id and a string value, without the id or date of storage.
 */
namespace LorvoNia.Common.DomainEntities.UserManagement
{
    public class UserSettingDetails
    {
        public int TypeId { get; set; }

        public string Value { get; set; }
    }
}
