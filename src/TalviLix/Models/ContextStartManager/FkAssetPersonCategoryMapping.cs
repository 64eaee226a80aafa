/*
 * Pairs a person id with a category id, plus Identificator and Nickname strings, all nullable.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkAssetPersonCategoryMapping
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public int? PersonId { get; set; }
    public int? CategoryId { get; set; }
    public string? Identificator { get; set; }
    public string? Nickname { get; set; }
}
