/*
 * Describes an eco island with name, address, area id and description.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoEcoIsland
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public string? Name { get; set; }
    public string? Address { get; set; }
    /// <summary>
    /// Coordinates are strings here, unlike the decimals in FkEcoLocation.
    /// </summary>
    public string? Latitude { get; set; }
    public string? Longitude { get; set; }
    public string? Description { get; set; }
    public int? AreaId { get; set; }
}
