/*
 * Gives a base device type its name in one language, keyed by both ids.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoBaseDeviceTypeTranslation
{
    public int? Id { get; set; }
    public int? BaseDeviceTypeId { get; set; }
    public int? LanguageId { get; set; }
    public string? Name { get; set; }
}
