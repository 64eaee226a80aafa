/*
 * Declares only an integer Id with public get and set.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class FkAuthPerson
{
    public int Id { get; set; }
}
