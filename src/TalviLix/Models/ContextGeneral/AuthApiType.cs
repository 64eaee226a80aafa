/*
 * Entity classes for external API access. AuthApiType is the shared type that both
 * AuthApiCredential and AuthApiKey point to through ApiTypeId, and its two collections list the
 * rows that reference it. A credential row belongs to one unit and holds login URLs, a client id
 * and password, request and response templates and a JSON settings string. ApiKey and
 * AuthApiKey.Key are marked for column encryption by the EncryptColumn library.
 */
using EntityFrameworkCore.EncryptColumn.Attribute;
using System.Collections.Generic;

namespace TalviLix.Models.ContextGeneral
{
    public class AuthApiCredential
    {
        public int Id { get; set; }
        public int UnitId { get; set; }
        public string Urlapi { get; set; }
        public string ClientId { get; set; }
        public string ClientPassword { get; set; }
        public string JsonSettings { get; set; }
        public int ApiTypeId { get; set; }
        public string LoginRequestTemplate { get; set; }
        public string LoginResponseTemplate { get; set; }
        public string Urllogin { get; set; }
        [EncryptColumn]
        public string ApiKey { get; set; }
        public bool IsEnabled { get; set; }
        /// <summary>
        /// BaseModuleId is optional, so BaseModule is null for credentials not tied to a module.
        /// </summary>
        public int? BaseModuleId { get; set; }

        public virtual AuthApiType ApiType { get; set; }
        public virtual AuthUnit Unit { get; set; }
        public virtual AuthBaseModule BaseModule { get; set; }
    }

    public class AuthApiKey
    {
        public int Id { get; set; }
        public int? UnitId { get; set; }
        [EncryptColumn]
        public string Key { get; set; }
        public int? ApiTypeId { get; set; }

        public virtual AuthApiType ApiType { get; set; }
        public virtual AuthUnit Unit { get; set; }
    }

    public class AuthApiType
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public virtual ICollection<AuthApiCredential> AuthApiCredentials { get; set; } = new List<AuthApiCredential>();
        public virtual ICollection<AuthApiKey> AuthApiKeys { get; set; } = new List<AuthApiKey>();
    }
}
