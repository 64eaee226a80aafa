/*
 * Partial class whose only member is a settable integer Id property.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class AuthLandOwner
{
    public int Id { get; set; }
}
