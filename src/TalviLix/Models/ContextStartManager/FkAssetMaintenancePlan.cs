/*
 * Holds a maintenance plan as nullable properties with no logic.
 */
using System;

namespace TalviLix.Models.ContextStartManager;

public class FkAssetMaintenancePlan
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    /// <summary>
    /// These two dates use DateOnly, unlike the DateTime in FkAssetMaintenance, so mapping between
    /// them drops the time of day.
    /// </summary>
    public DateOnly? PlanningDate { get; set; }
    public DateOnly? ExecutionDate { get; set; }
    public string? OperationList { get; set; }
    public int? ResponsibleUserId { get; set; }
    public int? CompanyId { get; set; }
    public int? CompanyContactPersonId { get; set; }
    public int? AssetId { get; set; }
    public string? EstimatedCost { get; set; }
    public string? ActualCost { get; set; }
    public int? DaysInterval { get; set; }
}
