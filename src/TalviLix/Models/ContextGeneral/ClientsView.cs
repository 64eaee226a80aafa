/*
 * Partial class exposing one settable integer Id and no other state.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class ClientsView
{
    public int Id { get; set; }
}
