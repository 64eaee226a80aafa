/*
 * Holds an Observation text about an AssetId along with who created it and when. All seven
 * properties are nullable and none is checked.
 */
using System;
namespace TalviLix.Models.ContextStartManager;
public class AssetAssetObservationView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public int? AssetId { get; set; }

    public string? Observation { get; set; }

    public DateTime? CreatedDate { get; set; }

    public int? CreatedBy { get; set; }

    public bool? RequestDelete { get; set; }
}
