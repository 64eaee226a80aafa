/*
 * Holds an area Name within a UnitId; all three fields are nullable.
 */
namespace TalviLix.Models.ContextStartManager;
public class EcoAreasView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public string? Name { get; set; }
}
