/*
 * Pairs an ExtraFieldId and a LanguageId with a translated Name; every field may be null.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetExtraFieldsTranslationsView
{
    public int? Id { get; set; }

    public int? LanguageId { get; set; }

    public string? Name { get; set; }

    public int? ExtraFieldId { get; set; }
}
