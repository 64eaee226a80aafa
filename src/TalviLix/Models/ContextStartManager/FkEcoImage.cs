/*
 * Names an image whose Image content is held as a string.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoImage
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public string? Name { get; set; }
    public string? Image { get; set; }
}
