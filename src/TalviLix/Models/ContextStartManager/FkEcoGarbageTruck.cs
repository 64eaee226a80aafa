/*
 * Describes one garbage truck: Mark and Model, identifiers, capacity, hourly and per-km costs, an
 * active flag and an asset id.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoGarbageTruck
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public string? Mark { get; set; }
    public string? Model { get; set; }
    public string? Vin { get; set; }
    public int? ManufactureYear { get; set; }
    public string? RegistrationNumber { get; set; }
    public int? Capacity { get; set; }
    /// <summary>
    /// Costs are whole integers, so fractional rates cannot be stored.
    /// </summary>
    public int? CostPerHour { get; set; }
    public int? CostPerKm { get; set; }
    public bool? IsActive { get; set; }
    public int? AssetId { get; set; }
}
