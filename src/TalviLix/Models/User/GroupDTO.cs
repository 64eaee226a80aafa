/*
 * Group data: Id, optional UnitId and Name; AuthGroup turns null UnitId into 0.
 */
namespace TalviLix.Models.User
{
    public class GroupDTO
    {
        public int Id { get; set; }
        public int? UnitId { get; set; }
        public string Name { get; set; }
    }
}
