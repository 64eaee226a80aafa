/*
 * Holds a single settable integer Id and nothing else at all.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class FkAuthModule
{
    public int Id { get; set; }
}
