/*
 * Partial class whose sole member is a public integer Id.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class CommonNomenclatorPlanConturiIp
{
    public int Id { get; set; }
}
