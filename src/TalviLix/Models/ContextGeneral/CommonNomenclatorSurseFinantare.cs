/*
 * Holds only a settable integer Id; no further columns are declared.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class CommonNomenclatorSurseFinantare
{
    public int Id { get; set; }
}
