/*
 * Describes one dumpster on an eco island: capacity, type, image, identifiers such as SerialNr,
 * Imei and Rfid, manufacturer, location and asset id.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoIslandDumpster
{
    public int? Id { get; set; }
    public int? IdEcoIsland { get; set; }
    public int? UnitId { get; set; }
    /// <summary>
    /// Capacity and PointOfFilling are decimals, while Latitude and Longitude below are strings.
    /// </summary>
    public decimal? Capacity { get; set; }
    public int? IdType { get; set; }
    public decimal? PointOfFilling { get; set; }
    public int? ImageId { get; set; }
    public string? Name { get; set; }
    public string? SerialNr { get; set; }
    public string? Imei { get; set; }
    public string? Rfid { get; set; }
    public int? IdManufacturer { get; set; }
    public string? Latitude { get; set; }
    public string? Longitude { get; set; }
    public string? TextAddress { get; set; }
    public int? AssetId { get; set; }
}
