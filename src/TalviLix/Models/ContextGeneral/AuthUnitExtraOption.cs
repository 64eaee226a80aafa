/*
 * Stores one unit-level flag for adding clients as companies by default.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class AuthUnitExtraOption
{
    public int Id { get; set; }

    public int UnitId { get; set; }

    public bool DefaultAddClientAsCompany { get; set; }

    public virtual AuthUnit Unit { get; set; } = null!;
}
