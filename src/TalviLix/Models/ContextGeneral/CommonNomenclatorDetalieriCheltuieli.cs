/*
 * Declares one integer Id property; no other state is defined.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class CommonNomenclatorDetalieriCheltuieli
{
    public int Id { get; set; }
}
