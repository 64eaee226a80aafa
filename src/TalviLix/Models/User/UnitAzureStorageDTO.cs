/*
 * Empty class with no members, so its instances carry no data.
 */
namespace TalviLix.Models.User
{
    public class UnitAzureStorageDTO
    {
    }
}
