/*
 * Pairs a person id with an eco island id.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoPersonsAdministrator
{
    public int? Id { get; set; }
    public int? IdPerson { get; set; }
    public int? IdEcoIsland { get; set; }
}
