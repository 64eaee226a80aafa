/*
 * Names a language; translation models here carry a LanguageId.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoLanguage
{
    public int? Id { get; set; }
    public string? Name { get; set; }
}
