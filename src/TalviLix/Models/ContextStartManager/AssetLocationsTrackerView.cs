/*
 * Records one position of an AssetId taken by a UserId at a DateTime. It holds GPS coordinates as
 * text, an AddressId, X, Y and Z integers, a building block, floor and room, and an Order number.
 * Every field is nullable.
 */
using System;
namespace TalviLix.Models.ContextStartManager;
public class AssetLocationsTrackerView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public int? AssetId { get; set; }

    public string? Gpslat { get; set; }

    public string? Gpslong { get; set; }

    public int? AddressId { get; set; }

    public DateTime? DateTime { get; set; }

    public int? UserId { get; set; }

    public int? X { get; set; }

    public int? Y { get; set; }

    public int? Z { get; set; }

    public string? BuildingBlock { get; set; }

    public int? Floor { get; set; }

    public string? Room { get; set; }

    public int? Order { get; set; }
}
