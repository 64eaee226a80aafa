/*
 * Names a role with a description, scoped by a nullable unit id.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkAssetRole
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public string? Name { get; set; }
    public string? Description { get; set; }
}
