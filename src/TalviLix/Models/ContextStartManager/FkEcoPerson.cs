/*
 * Holds a person's name and contact fields, a unit id and an NFC tag id.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoPerson
{
    public int? Id { get; set; }
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public string? Telephone { get; set; }
    public string? Email { get; set; }
    public int? UnitId { get; set; }
    public int? IdNfcTag { get; set; }
}
