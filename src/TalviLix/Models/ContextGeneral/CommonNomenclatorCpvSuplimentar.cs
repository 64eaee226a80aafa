/*
 * Carries a single settable integer Id and no other data members.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class CommonNomenclatorCpvSuplimentar
{
    public int Id { get; set; }
}
