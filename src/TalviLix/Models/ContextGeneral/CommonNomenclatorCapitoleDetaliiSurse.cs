/*
 * Declares just a settable integer Id; it carries no other fields.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class CommonNomenclatorCapitoleDetaliiSurse
{
    public int Id { get; set; }
}
