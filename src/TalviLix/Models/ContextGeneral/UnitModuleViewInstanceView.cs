/*
 * Only member is an integer Id that any caller can set.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class UnitModuleViewInstanceView
{
    public int Id { get; set; }
}
