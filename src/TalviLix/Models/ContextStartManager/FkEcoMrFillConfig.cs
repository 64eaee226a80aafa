/*
 * Holds a Username and Password pair per unit as plain strings.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoMrFillConfig
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public string? Username { get; set; }
    public string? Password { get; set; }
}
