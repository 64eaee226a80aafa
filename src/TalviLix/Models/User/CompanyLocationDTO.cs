/*
 * Copies a company-location entity into a transfer object. Null unit, address and company ids
 * become 0, and a null Cif becomes an empty string.
 */
using TalviLix.Models.ContextGeneral;

namespace TalviLix.Models.User
{
    public class CompanyLocationDTO
    {
        public CompanyLocationDTO()
        {
        }
        public CompanyLocationDTO(AuthCompanyLocation m)
        {
            // When m is null, the nullable id properties stay null instead of becoming 0.
            if (m != null)
            {
                this.Id = m.Id;
                this.UnitId = m.UnitId ?? 0;
                this.Cif = m.Cif ?? "";
                this.AddressId = m.AddressId ?? 0;
                this.CompanyId = m.CompanyId ?? 0;
            }
        }

        public int Id { get; set; }
        public int? UnitId { get; set; }
        public string Cif { get; set; }
        public int? AddressId { get; set; }
        public int? CompanyId { get; set; }
    }
}
