/*
 * Holds only an Id, a UnitId and a PersonId, all nullable.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkAssetPersonOrder
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public int? PersonId { get; set; }
}
