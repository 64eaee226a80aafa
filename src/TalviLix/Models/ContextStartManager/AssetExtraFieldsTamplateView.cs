/*
 * Ties a text DefaultValue for ExtraFiledId to the nullable owners AssetId, InterventionsSheetsId,
 * MaintenancePlanId and SuppliesTypeId.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetExtraFieldsTamplateView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public int? ExtraFiledId { get; set; }

    public string? DefaultValue { get; set; }

    public int? AssetId { get; set; }

    public int? InterventionsSheetsId { get; set; }

    public int? MaintenancePlanId { get; set; }

    public int? SuppliesTypeId { get; set; }
}
