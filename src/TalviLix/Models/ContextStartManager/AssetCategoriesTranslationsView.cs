/*
 * Pairs a CategoryId and a LanguageId with a translated Name; all fields are nullable.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetCategoriesTranslationsView
{
    public int? Id { get; set; }

    public int? LanguageId { get; set; }

    public string? Name { get; set; }

    public int? CategoryId { get; set; }
}
