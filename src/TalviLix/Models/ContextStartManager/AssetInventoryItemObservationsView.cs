/*
 * Attaches an Observation text to an InventoryItemId within a SessionId, with who modified it and
 * when. Only Observation is non-nullable by type.
 */
using System;
namespace TalviLix.Models.ContextStartManager;
public class AssetInventoryItemObservationsView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public int? InventoryItemId { get; set; }

    public int? SessionId { get; set; }

    public DateTime? ModifiedDate { get; set; }

    public int? ModifiedBy { get; set; }

    public string Observation { get; set; } = null!;
}
