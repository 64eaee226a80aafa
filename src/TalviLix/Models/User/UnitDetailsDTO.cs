/*
 * Declares no members; an instance of it holds no values.
 */
namespace TalviLix.Models.User
{
    public class UnitDetailsDTO
    {
    }
}
