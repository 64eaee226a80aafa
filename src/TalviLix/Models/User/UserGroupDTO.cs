/*
 * Maps user-group link entities, turning null ids into 0. Also builds a user summary with a
 * combined full name from a user entity and its person.
 */
using System;
using TalviLix.Models.ContextGeneral;

namespace TalviLix.Models.User
{
    public class UserGroupDTO
    {
        public UserGroupDTO()
        {
        }
        public UserGroupDTO(AuthUserGroup m)
        {
            // When m is null, the ids stay null instead of 0.
            if (m != null)
            {
                this.Id = m.Id;
                this.UnitId = m.UnitId ?? 0;
                this.GroupId = m.GroupId ?? 0;
                this.UserId = m.UserId ?? 0;
            }
        }

        public int Id { get; set; }
        public int? UnitId { get; set; }
        public int? GroupId { get; set; }
        public int? UserId { get; set; }
    }

    public class GroupUserDTO
    {
        public int Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string FullName { get; set; }
        public string EmailAddress { get; set; }
        public string PhoneNumber { get; set; }
        public string PersonalIdentificationNumber { get; set; }

        /// <summary>
        /// user must be non-null, but a null Person is allowed. In that case the names, email,
        /// phone and identification number stay null, and FullName is "".
        /// </summary>
        public GroupUserDTO(AuthUser user)
        {
            this.Id = user.Id;
            this.FirstName = user.Person?.FirstName;
            this.LastName = user.Person?.LastName;
            // Null names count as empty. For example, a null FirstName with LastName "B" gives "
            // B", which Trim turns into "B".
            this.FullName = (this.FirstName + " " + this.LastName).Trim();
            this.EmailAddress = user.Person?.EmailAddress;
            this.PhoneNumber = user.Person?.PhoneNumber;
            this.PersonalIdentificationNumber = user.Person?.PersonalIdentificationNumber;
        }
    }

}
