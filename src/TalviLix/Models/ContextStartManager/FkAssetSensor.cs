/*
 * Describes one sensor tied to an asset id, with naming fields, a value, a reading date and four
 * bound strings.
 */
using System;

namespace TalviLix.Models.ContextStartManager;

public class FkAssetSensor
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public int? AssetId { get; set; }
    public string? Name { get; set; }
    public string? CustomId { get; set; }
    public string? Description { get; set; }
    public string? ParameterValue { get; set; }
    public DateTime? LastReadingDate { get; set; }
    /// <summary>
    /// Bounds are strings, so comparing a value against them needs parsing; nothing here does it.
    /// </summary>
    public string? MinMaintenanceValue { get; set; }
    public string? MaxMaintenanceValue { get; set; }
    public string? MinIncidentValue { get; set; }
    public string? MaxIncidentValue { get; set; }
    public int? DeviceCategoryId { get; set; }
}
