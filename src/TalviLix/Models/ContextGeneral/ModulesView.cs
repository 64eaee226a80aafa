/*
 * Carries a single integer Id; no other data is declared here.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class ModulesView
{
    public int Id { get; set; }
}
