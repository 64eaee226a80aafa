/*
 * An uninitialized field of this enum reads as Default, value zero.
 */
namespace TalviLix.Models.DbMongo;

public enum ActionHistoryType
{
    Default,

    Create,

    Modified,

    Deleted
}
