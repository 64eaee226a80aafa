/*
 * Holds only an integer Id; no further properties are declared here.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class CommonCapitoleFolosite
{
    public int Id { get; set; }
}
