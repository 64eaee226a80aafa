/*
 * Holds a permission Name with an optional Description and a nullable Id.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetPermissionsView
{
    public int? Id { get; set; }

    public string Name { get; set; } = null!;

    public string? Description { get; set; }
}
