/*
 * Names a location with decimal coordinates and a text address.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoLocation
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public string? Name { get; set; }
    public decimal? Latitude { get; set; }
    public decimal? Longitude { get; set; }
    public string? Address { get; set; }
}
