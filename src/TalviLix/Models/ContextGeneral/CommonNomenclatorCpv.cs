/*
 * Partial class holding one integer Id and nothing else here.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class CommonNomenclatorCpv
{
    public int Id { get; set; }
}
