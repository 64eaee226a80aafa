/*
 * Describes a dumpster type with color, image and default pickup and dumping values.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoDumpsterType
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public string? Name { get; set; }
    public string? Color { get; set; }
    public int? ImageId { get; set; }
    public int? DefaultPickupDuration { get; set; }
    public int? DefaultDumpingLocationId { get; set; }
    public int? DefaultDumpingDuration { get; set; }
    /// <summary>
    /// Recyclable is an int, not a bool, and nothing limits its values.
    /// </summary>
    public int? Recyclable { get; set; }
}
