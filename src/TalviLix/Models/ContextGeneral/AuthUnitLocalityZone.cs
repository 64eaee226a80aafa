/*
 * Names a zone inside one unit locality, with an optional description. A locality's zones are
 * listed in its AuthUnitLocalityZones collection.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class AuthUnitLocalityZone
{
    public int Id { get; set; }

    public int UnitLocalityId { get; set; }

    public string Zone { get; set; } = null!;

    public string? Description { get; set; }

    public virtual AuthUnitLocality UnitLocality { get; set; } = null!;
}
