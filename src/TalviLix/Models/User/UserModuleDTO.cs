/*
 * Copies a user-module link entity, turning null unit, user and module ids into 0. When m is null,
 * the ids stay null.
 */
using TalviLix.Models.ContextGeneral;

namespace TalviLix.Models.User
{
    public class UserModuleDTO
    {
        public UserModuleDTO()
        {
        }
        public UserModuleDTO(AuthUserModule m)
        {
            if (m != null)
            {
                this.Id = m.Id;
                this.UnitId = m.UnitId ?? 0;
                this.UserId = m.UserId ?? 0;
                this.ModuleId = m.ModuleId ?? 0;
            }
        }

        public int Id { get; set; }
        public int? UserId { get; set; }
        public int? ModuleId { get; set; }
        public int? UnitId { get; set; }
    }
}
