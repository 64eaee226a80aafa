/*
 * Class with an empty body; it stores no data at all.
 */
namespace TalviLix.Models.User
{
    public class UnitLocalityDTO
    {
    }
}
