/*
 * Partial class with one integer Id and no further properties.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class FkAuthCompany
{
    public int Id { get; set; }
}
