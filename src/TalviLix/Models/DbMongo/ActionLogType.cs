/*
 * Default, value zero, is what a freshly created field holds.
 */
namespace TalviLix.Models.DbMongo;

public enum ActionLogType
{
    Default,
    Read,
    Add,
    Update,
    Delete,
    Confirm
}
