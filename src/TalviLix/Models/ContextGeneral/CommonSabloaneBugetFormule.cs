/*
 * Partial class carrying one integer Id and no other members.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class CommonSabloaneBugetFormule
{
    public int Id { get; set; }
}
