/*
 * Partial class whose one member is a settable integer Id.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class FkAuthUnit
{
    public int Id { get; set; }
}
