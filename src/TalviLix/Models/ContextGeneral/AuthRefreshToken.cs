/*
 * Entity for refresh tokens issued per user, unit and install id, plus an administrative county
 * entity. A token's state is derived on each read from Expires and Revoked.
 */
using System;

namespace TalviLix.Models.ContextGeneral
{
    public class AuthRefreshToken
    {
        public long Id { get; set; }

        public string Token { get; set; }

        public DateTime Expires { get; set; }

        public DateTime Created { get; set; }

        public DateTime? Revoked { get; set; }

        public string ReplacedByToken { get; set; }

        /// <summary>
        /// Compares against DateTime.UtcNow, so Expires must be stored in UTC. The check is
        /// inclusive: a token expiring at 10:00 UTC counts as expired at exactly 10:00, and
        /// IsActive then turns false even with Revoked null.
        /// </summary>
        public bool IsExpired => DateTime.UtcNow >= Expires;

        public bool IsActive => Revoked == null && !IsExpired;

        public int UserId { get; set; }

        public int UnitId { get; set; }

        public string InstallId { get; set; }

        public virtual AuthUnit Unit { get; set; }

        public virtual AuthUser User { get; set; }
    }
    public class AuthAdministrativeCounty
    {
        public int Id { get; set; }
        public int? UnitId { get; set; }
        public int? CountyCode { get; set; }
        public string County { get; set; }
        public string Settlement { get; set; }
        public int? SettlementCode { get; set; }

        public virtual AuthUnit Unit { get; set; }
    }
}
