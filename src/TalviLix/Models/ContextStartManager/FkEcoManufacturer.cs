/*
 * Names a manufacturer; it carries no UnitId.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoManufacturer
{
    public int? Id { get; set; }
    public string? Name { get; set; }
}
