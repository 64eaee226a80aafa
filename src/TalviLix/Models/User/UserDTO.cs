/*
 * Builds a user record for transfer from an AuthUser and optional related entities. The
 * constructor copies scalar fields, turning null strings into "" and null flags into false, and
 * wraps each supplied related entity or list in its DTO type. Lists that are not supplied become
 * empty lists, and single entities that are not supplied stay null. JsonIgnore keeps the 2FA
 * secret and the password out of Newtonsoft JSON output.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using TalviLix.Models.ContextGeneral;

namespace TalviLix.Models.User
{
    public class UserDTO
    {
        public int Id { get; set; }

        public int? UnitId { get; set; }

        public int? PersonId { get; set; }
        public PersonDTO? Person { get; set; }

        public int? DefaultDepartmentId { get; set; }
        public DepartmentDTO? DefaultDepartment { get; set; }

        public int? DefaultPositionId { get; set; }
        public PositionDTO? DefaultPosition { get; set; }

        public int? LanguageId { get; set; }
        public LanguageDTO? Language { get; set; }

        /// <summary>
        /// NotMapped also leaves the secret out of the Entity Framework mapping, so it lives only
        /// in memory once the constructor sets it.
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public string SecretKey2Fa { get; set; } = "";
        /// <summary>
        /// Nullable, but the mapping constructor turns a null source into false, so null only
        /// survives the parameterless constructor.
        /// </summary>
        public bool? NotRequiredtoUse2Fa { get; set; }

        public string UserName { get; set; } = "";
        /// <summary>
        /// Excluded from JSON output only; unlike SecretKey2Fa it still takes part in database
        /// mapping.
        /// </summary>
        [JsonIgnore]
        public string Password { get; set; } = "";
        public string EmailAddress { get; set; } = "";

        public bool isActive { get; set; } = false;
        public bool IsSuperAdmin { get; set; } = false;
        public bool IsAdmin { get; set; } = false;

        public string? ExternalId { get; set; }

        public List<ModuleDTO> Modules { get; set; } = new List<ModuleDTO>();
        public List<DepartmentDTO> Departments { get; set; } = new List<DepartmentDTO>();
        public List<PositionDTO> Positions { get; set; } = new List<PositionDTO>();

        /// <summary>
        /// Leaves every property at its initializer: empty strings, false flags, empty lists and
        /// null references.
        /// </summary>
        public UserDTO() { }

        public UserDTO(
            AuthUser u,
            AuthPerson? person = null,
            List<AuthAddress>? addresses = null,
            List<AuthModule>? modules = null,
            List<AuthDepartment>? departments = null,
            List<AuthPosition>? positions = null,
            AuthLanguage? language = null,
            AuthDepartment? defaultDepartment = null,
            AuthPosition? defaultPosition = null
        )
        {
            // When u is null, every property keeps the same defaults as the parameterless
            // constructor, and the other arguments are ignored.
            if (u != null)
            {
                Id = u.Id;
                UnitId = u.UnitId;
                PersonId = u.PersonId;
                DefaultDepartmentId = u.DefaultDepartmentId;
                DefaultPositionId = u.DefaultPositionId;
                SecretKey2Fa = u.SecretKey2Fa ?? "";
                NotRequiredtoUse2Fa = u.NotRequiredtoUse2Fa ?? false;
                UserName = u.UserName ?? "";
                Password = u.Password ?? "";
                EmailAddress = u.EmailAddress ?? "";
                isActive = u.IsActive ?? false;
                IsAdmin = u.IsAdmin ?? false;
                IsSuperAdmin = u.IsSuperAdmin ?? false;
                ExternalId = u.ExternalId;

                // Map lists
                Person = person != null ? new PersonDTO(person, addresses) : null;
                // A null modules argument gives an empty list, so Modules is never null after this
                // constructor.
                Modules = modules != null ? modules.Select(x => new ModuleDTO(x)).ToList() : new List<ModuleDTO>();
                Departments = departments != null ? departments.Select(x => new DepartmentDTO(x, null)).ToList() : new List<DepartmentDTO>();

                Positions = positions != null ? positions.Select(x => new PositionDTO(x)).ToList() : new List<PositionDTO>();
                Language = language != null ? new LanguageDTO(language) : null;
                // Mapped on its own, with no check that it also appears in Departments.
                DefaultDepartment = defaultDepartment != null ? new DepartmentDTO(defaultDepartment, null) : null;
                DefaultPosition = defaultPosition != null ? new PositionDTO(defaultPosition) : null;
            }
        }

    }
}
