/*
 * Copies a department into a transfer object and, when a list of users is given, wraps each user
 * in a DepartmentUserDTO.
 */
using System.Collections.Generic;
using System.Linq;
using TalviLix.Models.ContextGeneral;

namespace TalviLix.Models.User
{
    public class DepartmentDTO
    {
        public DepartmentDTO()
        {
        }

        /// <summary>
        /// When users is null, which is the default, Users becomes an empty list rather than null.
        /// A null department, though, leaves Users null along with every other field.
        /// </summary>
        public DepartmentDTO(AuthDepartment d, List<AuthUser> users = null)
        {
            if (d != null)
            {
                this.Id = d.Id;
                this.UnitId = d.UnitId;
                this.Name = d.Name;
                this.Code = d.Code;
                this.EmailAddress = d.EmailAddress;
                // ParentId is copied as a key only; the parent department itself is not mapped.
                this.ParentId = d.ParentId;
                this.Users = users != null ? users.Select(x => new DepartmentUserDTO(x)).ToList() : new List<DepartmentUserDTO>();
            }
        }

        public int Id { get; set; }
        public int? UnitId { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public string EmailAddress { get; set; }
        public int? ParentId { get; set; }
        public List<DepartmentUserDTO> Users { get; set; }
    }
}
