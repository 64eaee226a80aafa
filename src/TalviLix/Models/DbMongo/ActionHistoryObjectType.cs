/*
 * Default is the zero value, so an unset field holds Default.
 */
namespace TalviLix.Models.DbMongo;

public enum ActionHistoryObjectType
{
    Default,

    Unit,

    Setting,

    Payer
}
