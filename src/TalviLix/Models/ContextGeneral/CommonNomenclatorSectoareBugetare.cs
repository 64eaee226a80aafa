/*
 * A nomenclature row with a required Cod and Denumire, an optional TextFormular, and no unit key.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class CommonNomenclatorSectoareBugetare
{
    public int Id { get; set; }

    public string Cod { get; set; } = null!;

    public string Denumire { get; set; } = null!;

    public string? TextFormular { get; set; }
}
