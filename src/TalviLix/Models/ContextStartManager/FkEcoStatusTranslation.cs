/*
 * Gives a status its name in one language.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoStatusTranslation
{
    public int? Id { get; set; }
    public int? StatusId { get; set; }
    public int? LanguageId { get; set; }
    public string? Name { get; set; }
}
