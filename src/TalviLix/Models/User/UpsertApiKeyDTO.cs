/*
 * Carries a unit id, an API type name and a key. Both strings default to non-null values.
 */
namespace TalviLix.Models.User
{
    public class UpsertApiKeyDTO
    {
        public int UnitId { get; set; }
        public string ApiTypeName { get; set; } = string.Empty;
        public string Key { get; set; } = string.Empty;
    }
}
