/*
 * Names a permission with a description and carries no UnitId.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoPermission
{
    public int? Id { get; set; }
    public string? Name { get; set; }
    public string? Description { get; set; }
}
