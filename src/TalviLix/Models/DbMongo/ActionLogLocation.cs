/*
 * Default is zero, so an unassigned location equals Default.
 */
namespace TalviLix.Models.DbMongo;

public enum ActionLogLocation
{
    Default,
    Payer
}
