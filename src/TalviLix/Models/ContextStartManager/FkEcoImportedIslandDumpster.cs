/*
 * Pairs an island dumpster id with an imported island dumpster id.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoImportedIslandDumpster
{
    public int? Id { get; set; }
    public int? IdIslandDumpster { get; set; }
    public int? IdImportedIslandDumpster { get; set; }
}
