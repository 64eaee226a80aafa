/*
 * Holds one inventory item as nullable auto-properties with no logic or validation.
 */
using System;

namespace TalviLix.Models.ContextStartManager;

public class FkAssetInventoryItem
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public int? AssetId { get; set; }
    public int? InventorySessionId { get; set; }
    public int? InventoryId { get; set; }
    /// <summary>
    /// Coordinates stay as strings; nothing here parses or range-checks them.
    /// </summary>
    public string? Lat { get; set; }
    public string? Lon { get; set; }
    public DateTime? CreatedDate { get; set; }
    public int? CreatedBy { get; set; }
}
