/*
 * Declares just an integer Id that callers read and set.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class CommonSabloaneBugetRanduri
{
    public int Id { get; set; }
}
