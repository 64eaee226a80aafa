/*
 * Partial class holding one settable integer Id and no other state.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class UnitsView
{
    public int Id { get; set; }
}
