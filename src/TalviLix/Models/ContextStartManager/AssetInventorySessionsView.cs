/*
 * Names an inventory session with its creator and its StartDate and EndDate, both nullable. Name
 * starts null through null!.
 */
using System;
namespace TalviLix.Models.ContextStartManager;
public class AssetInventorySessionsView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public string Name { get; set; } = null!;

    public int? CreatedBy { get; set; }

    public DateTime? StartDate { get; set; }

    public DateTime? EndDate { get; set; }
}
