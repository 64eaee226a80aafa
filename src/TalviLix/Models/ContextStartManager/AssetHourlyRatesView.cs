/*
 * Gives a UserId a Rate kept as text, so any arithmetic on it needs parsing first.
 */
namespace TalviLix.Models.ContextStartManager;
public class AssetHourlyRatesView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public int? UserId { get; set; }

    public string? Rate { get; set; }
}
