/*
 * Names a building with its Address and its Lat and Lon, which are kept as text rather than
 * numbers.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetBuildingsView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public string? Name { get; set; }

    public string? Address { get; set; }

    public string? Lat { get; set; }

    public string? Lon { get; set; }
}
