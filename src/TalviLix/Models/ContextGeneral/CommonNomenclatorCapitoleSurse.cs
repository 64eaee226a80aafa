/*
 * Only member is an integer Id with public get and set.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class CommonNomenclatorCapitoleSurse
{
    public int Id { get; set; }
}
