/*
 * Holds an RFID tag string with a nullable IsActiv flag.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoNfcTag
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public string? RfidTag { get; set; }
    public bool? IsActiv { get; set; }
}
