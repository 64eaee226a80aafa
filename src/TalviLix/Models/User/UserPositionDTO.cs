/*
 * Copies a user-position link entity, turning null unit, position and user ids into 0. When m is
 * null, the ids stay null.
 */
using TalviLix.Models.ContextGeneral;

namespace TalviLix.Models.User
{
    public class UserPositionDTO
    {
        public UserPositionDTO()
        {
        }
        public UserPositionDTO(AuthUserPosition m)
        {
            if (m != null)
            {
                this.Id = m.Id;
                this.UnitId = m.UnitId ?? 0;
                this.PositionId = m.PositionId ?? 0;
                this.UserId = m.UserId ?? 0;
            }
        }

        public int Id { get; set; }
        public int? UnitId { get; set; }
        public int? PositionId { get; set; }
        public int? UserId { get; set; }
    }
}
