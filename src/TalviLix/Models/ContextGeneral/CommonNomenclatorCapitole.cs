/*
 * Partial class with a single integer Id and no other members.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class CommonNomenclatorCapitole
{
    public int Id { get; set; }
}
