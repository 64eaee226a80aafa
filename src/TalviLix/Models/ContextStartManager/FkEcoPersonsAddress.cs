/*
 * Holds one address for a person id, with country, county, settlement and street each given as
 * text and as a nullable numeric code.
 */
namespace TalviLix.Models.ContextStartManager;

public class FkEcoPersonsAddress
{
    public int? Id { get; set; }
    public int? IdPerson { get; set; }
    public string? Country { get; set; }
    public string? County { get; set; }
    public int? CountyCode { get; set; }
    public string? Settlement { get; set; }
    public int? SettlementCode { get; set; }
    public string? Street { get; set; }
    public int? StreetCode { get; set; }
    /// <summary>
    /// These address parts are strings, so non-numeric values fit.
    /// </summary>
    public string? Number { get; set; }
    public string? Block { get; set; }
    public string? Stair { get; set; }
    public string? Floor { get; set; }
    public string? Appartment { get; set; }
    public int? CountryCode { get; set; }
}
