/*
 * Records one maintenance under a MaintenancePlanId for an AssetId, with a date-time PlanningDate,
 * an IsSolved flag and ActualCost as text.
 */
using System;
namespace TalviLix.Models.ContextStartManager;
public class AssetMaintenancesView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public DateTime? PlanningDate { get; set; }

    public bool? IsSolved { get; set; }

    public string? ActualCost { get; set; }

    public int? MaintenancePlanId { get; set; }

    public int? AssetId { get; set; }

    public int? ResponsibleUserId { get; set; }
}
