/*
 * Copies a position's Id, UnitId and name into a transfer object; the default constructor leaves
 * it empty for binding.
 */
using TalviLix.Models.ContextGeneral;

namespace TalviLix.Models.User
{
    public class PositionDTO
    {
        public PositionDTO()
        {
        }

        /// <summary>
        /// A null position gives Id 0, with UnitId and Position left null.
        /// </summary>
        public PositionDTO(AuthPosition p)
        {
            if (p != null)
            {
                this.Id = p.Id;
                this.UnitId = p.UnitId;
                this.Position = p.Position;
            }
        }

        public int Id { get; set; }
        public int? UnitId { get; set; }
        public string Position { get; set; }
    }
}
