/*
 * Holds the payer details for one payment record: contact data, name and location text, an
 * optional link to a person and an optional link to the payment. Each payer also belongs to a
 * unit. Map copies a NetopiaPaymentPayer into this entity field by field.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class AuthNetopiaPaymentPayer
{
    public int Id { get; set; }

    public int UnitId { get; set; }

    public int? IdPerson { get; set; }

    public int? IdNetopiaPayment { get; set; }

    public string? Email { get; set; }

    public string? Phone { get; set; }

    public string? FirstName { get; set; }

    public string? LastName { get; set; }

    public string? City { get; set; }

    public string? Country { get; set; }

    public string? CountryName { get; set; }

    public string? State { get; set; }

    public string? Details { get; set; }

    public virtual AuthNetopiaPayment? IdNetopiaPaymentNavigation { get; set; }

    public virtual AuthPerson? IdPersonNavigation { get; set; }
    
    /// <summary>
    /// Overwrites every scalar field, Id included, with the source's values, so a null on the
    /// source clears the stored value. The two navigation properties are left as they were.
    /// </summary>
    public void Map(NetopiaPaymentPayer payer)
    {
        Id = payer.Id;
        UnitId = payer.UnitId;
        IdPerson = payer.IdPerson;
        IdNetopiaPayment = payer.IdNetopiaPayment;
        Email = payer.Email;
        Phone = payer.Phone;
        FirstName = payer.FirstName;
        LastName = payer.LastName;
        City = payer.City;
        Country = payer.Country;
        CountryName = payer.CountryName;
        State = payer.State;
        Details = payer.Details;
    }
}
