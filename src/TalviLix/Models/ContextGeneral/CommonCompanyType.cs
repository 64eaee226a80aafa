/*
 * Integer Id plus three optional strings: Cod, Denumire and Grup, all nullable.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class CommonCompanyType
{
    public int Id { get; set; }

    public string? Cod { get; set; }

    public string? Denumire { get; set; }

    public string? Grup { get; set; }
}
