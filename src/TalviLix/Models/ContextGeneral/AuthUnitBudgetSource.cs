/*
 * Links a unit to one budget source from the common nomenclator through SursaFinantareId. Both
 * navigations are required.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class AuthUnitBudgetSource
{
    public int Id { get; set; }

    public int UnitId { get; set; }

    public int SursaFinantareId { get; set; }

    public virtual CommonNomenclatorSurseFinantare SursaFinantare { get; set; } = null!;

    public virtual AuthUnit Unit { get; set; } = null!;
}
