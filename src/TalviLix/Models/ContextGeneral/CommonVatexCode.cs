/*
 * Integer Id plus optional Code and Name strings, either may be null.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class CommonVatexCode
{
    public int Id { get; set; }

    public string? Code { get; set; }

    public string? Name { get; set; }
}
