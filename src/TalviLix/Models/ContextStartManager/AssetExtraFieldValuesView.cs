/*
 * Holds one value of an ExtraFieldId in four typed slots, along with the owner ids AssetId,
 * InterventionsSheetsId, MaintanancePlanId and SuppliesTypeId, each nullable. Nothing here decides
 * which owner or which slot is set.
 */
using System;
namespace TalviLix.Models.ContextStartManager;
public class AssetExtraFieldValuesView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public int? ExtraFieldId { get; set; }

    public string? StringValue { get; set; }

    public bool? BooleanValue { get; set; }

    public DateTime? DateTimeValue { get; set; }

    public decimal? NumberValue { get; set; }

    public int? AssetId { get; set; }

    public int? InterventionsSheetsId { get; set; }

    public int? MaintanancePlanId { get; set; }

    public int? SuppliesTypeId { get; set; }
}
