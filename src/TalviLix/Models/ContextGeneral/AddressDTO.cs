/*
 * Flattens an AuthAddress entity into a plain object with the same nineteen scalar fields and none
 * of its navigation properties, so the unit and the linked banks, buildings and people are not
 * carried along. It can be built empty, for binding, or from an entity.
 */
namespace TalviLix.Models.ContextGeneral
{
    public class AddressDTO
    {
        public AddressDTO()
        {
        }

        /// <summary>
        /// A null entity gives an object with every field at its default: Id is 0 and all other
        /// fields are null.
        /// </summary>
        public AddressDTO(AuthAddress a)
        {
            if (a != null)
            {
                this.Id = a.Id;
                this.UnitId = a.UnitId;
                this.Street = a.Street;
                this.Number = a.Number;
                this.Block = a.Block;
                this.Stair = a.Stair;
                this.Floor = a.Floor;
                this.Apartment = a.Apartment;
                this.Sector = a.Sector;
                this.Settlement = a.Settlement;
                this.SettlementCode = a.SettlementCode;
                this.County = a.County;
                this.Village = a.Village;
                this.Country = a.Country;
                this.CountryCode = a.CountryCode;
                this.PostalCode = a.PostalCode;
                this.StreetCode = a.StreetCode;
                this.Latitude = a.Latitude;
                this.Longitude = a.Longitude;
            }
        }

        public int Id { get; set; }
        public int? UnitId { get; set; }
        /// <summary>
        /// Strings here are declared without the nullable mark that the entity uses, but the
        /// constructor copies nulls across as they are.
        /// </summary>
        public string Street { get; set; }
        public string Number { get; set; }
        public string Block { get; set; }
        public string Stair { get; set; }
        public string Floor { get; set; }
        public string Apartment { get; set; }
        public string Sector { get; set; }
        public string Settlement { get; set; }
        public int? SettlementCode { get; set; }
        public string County { get; set; }
        public string Village { get; set; }
        public string Country { get; set; }
        public int? CountryCode { get; set; }
        public string PostalCode { get; set; }
        public int? StreetCode { get; set; }
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }
    }
}
