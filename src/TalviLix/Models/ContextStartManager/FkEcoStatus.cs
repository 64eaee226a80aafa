/*
 * Names a status and carries no UnitId.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoStatus
{
    public int? Id { get; set; }
    public string? Name { get; set; }
}
