/*
 * Pairs a DeviceCategoriesExtraFieldId and a LanguageId with a translated Name, all nullable.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetDeviceCategoriesExtraFieldsTranslationsView
{
    public int? Id { get; set; }

    public int? LanguageId { get; set; }

    public string? Name { get; set; }

    public int? DeviceCategoriesExtraFieldId { get; set; }
}
