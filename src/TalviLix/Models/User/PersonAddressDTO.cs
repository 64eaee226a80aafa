/*
 * Copies a person-address link entity, turning null unit, address and person ids into 0. When m is
 * null, the ids stay null.
 */
using TalviLix.Models.ContextGeneral;

namespace TalviLix.Models.User
{
    public class PersonAddressDTO
    {
        public PersonAddressDTO()
        {
        }
        public PersonAddressDTO(AuthPersonAddress m)
        {
            if (m != null)
            {
                this.Id = m.Id;
                this.UnitId = m.UnitId ?? 0;
                this.AddressId = m.AddressId ?? 0;
                this.PersonId = m.PersonId ?? 0;
            }
        }

        public int Id { get; set; }
        public int? UnitId { get; set; }
        public int? AddressId { get; set; }
        public int? PersonId { get; set; }
    }
}
