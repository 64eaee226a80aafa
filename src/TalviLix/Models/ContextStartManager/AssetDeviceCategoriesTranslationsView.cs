/*
 * Pairs a DeviceCategoryId and a LanguageId with a translated Name; every field may be null.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetDeviceCategoriesTranslationsView
{
    public int? Id { get; set; }

    public int? LanguageId { get; set; }

    public string? Name { get; set; }

    public int? DeviceCategoryId { get; set; }
}
