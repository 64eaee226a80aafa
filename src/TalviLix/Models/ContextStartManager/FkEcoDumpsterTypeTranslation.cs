/*
 * Gives a dumpster type its name in one language.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoDumpsterTypeTranslation
{
    public int? Id { get; set; }
    public int? DumpsterTypeId { get; set; }
    public int? LanguageId { get; set; }
    public string? Name { get; set; }
}
