/*
 * A nomenclature row with a required Cod and Denumire and three optional text columns; it has no
 * unit key.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class CommonNomenclatorBugete
{
    public int Id { get; set; }

    public string Cod { get; set; } = null!;

    public string Denumire { get; set; } = null!;

    public string? DenumireContExecutie { get; set; }

    public string? AnexaVenituri { get; set; }

    public string? AnexaCheltuieli { get; set; }
}
