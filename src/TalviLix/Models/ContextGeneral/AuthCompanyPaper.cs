/*
 * Partial class with a single settable integer Id and nothing else.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class AuthCompanyPaper
{
    public int Id { get; set; }
}
