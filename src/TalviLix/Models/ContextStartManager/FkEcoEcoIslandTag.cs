/*
 * Pairs an eco island id with an NFC tag id.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoEcoIslandTag
{
    public int? Id { get; set; }
    public int? IdEcoIsland { get; set; }
    public int? IdNfcTag { get; set; }
}
