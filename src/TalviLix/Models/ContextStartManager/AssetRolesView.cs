/*
 * Holds a role Name within a UnitId, with an optional Description.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetRolesView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public string Name { get; set; } = null!;

    public string? Description { get; set; }
}
