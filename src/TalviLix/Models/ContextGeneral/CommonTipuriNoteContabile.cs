/*
 * Only a settable integer Id; the class holds no other state.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class CommonTipuriNoteContabile
{
    public int Id { get; set; }
}
