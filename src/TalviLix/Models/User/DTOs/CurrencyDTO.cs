/*
 * Copies an AuthCurrency's id, native name and country into a flat transfer object.
 */
using TalviLix.Models.ContextGeneral;

namespace TalviLix.Models.User.DTOs;

public class CurrencyDTO
{
    public int Id { get; set; }
    public string? NativeName { get; set; }
    public string? Country { get; set; }

    public CurrencyDTO()
    {
    }
    /// <summary>
    /// Reads authCurrency directly, so a null argument throws a NullReferenceException.
    /// </summary>
    public CurrencyDTO(AuthCurrency authCurrency)
    {
        this.Id = authCurrency.Id;
        this.NativeName = authCurrency.NativeName;
        this.Country = authCurrency.Country;
    }
}
