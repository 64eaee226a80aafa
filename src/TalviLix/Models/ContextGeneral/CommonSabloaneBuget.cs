/*
 * Single integer Id with public accessors; nothing else is declared.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class CommonSabloaneBuget
{
    public int Id { get; set; }
}
