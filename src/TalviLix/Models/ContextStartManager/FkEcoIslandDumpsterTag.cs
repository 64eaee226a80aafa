/*
 * Pairs an island dumpster id with an NFC tag id.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoIslandDumpsterTag
{
    public int? Id { get; set; }
    public int? IdIslandDumpster { get; set; }
    public int? IdNfcTag { get; set; }
}
