/*
 * Declares only an integer Id; instances hold no other data.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class AuthLand
{
    public int Id { get; set; }
}
