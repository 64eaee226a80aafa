/*
 * Carries nothing but an integer Id that any caller may set.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class AuthPersonPaper
{
    public int Id { get; set; }
}
