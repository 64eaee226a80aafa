/*
 * Represents a user account, optionally in a unit and tied to a person. It holds credentials,
 * two-factor fields, activity and admin flags, reset codes, default language, department and
 * position, and legacy identifiers, plus collections of tokens, security events, report
 * assignments and membership rows. The Audited attribute lists Password, Salt and SecretKey2Fa in
 * its Mask through nameof, so renaming those properties keeps the entries in step. The FullUserDTO
 * constructor copies identity fields only.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using TalviLix.Audit;
using TalviLix.Models.User;

namespace TalviLix.Models.ContextGeneral;

[Audited(Mask = new[] { nameof(Password), nameof(Salt), nameof(SecretKey2Fa) })]
public partial class AuthUser
{
    public int Id { get; set; }

    public int? UnitId { get; set; }

    public int? PersonId { get; set; }

    public string? SecretKey2Fa { get; set; }

    public bool? NotRequiredtoUse2Fa { get; set; }

    public string? UserName { get; set; }

    public string? Password { get; set; }

    public string? EmailAddress { get; set; }

    public bool? IsActive { get; set; }

    public DateTime? LastActiondatetime { get; set; }

    public byte[]? Salt { get; set; }

    public bool? IsAdmin { get; set; }

    public bool? IsSuperAdmin { get; set; }

    public string? Reset2Facode { get; set; }

    public string? ResetPasswordCode { get; set; }

    public int? LanguageId { get; set; }

    public int? DefaultDepartmentId { get; set; }

    public int? DefaultPositionId { get; set; }

    public string? ExternalId { get; set; }

    public string? Status { get; set; }

    public string? LegacyUserId { get; set; }

    public string? LegacySource { get; set; }

    public virtual AuthDepartment? DefaultDepartment { get; set; }

    public virtual AuthPosition? DefaultPosition { get; set; }

    public virtual AuthLanguage? Language { get; set; }

    public virtual AuthPerson? Person { get; set; }

    public virtual AuthUnit? Unit { get; set; }

    public virtual ICollection<AuthChangePasswordPendingRequest> AuthChangePasswordPendingRequests { get; set; } = new List<AuthChangePasswordPendingRequest>();

    public virtual ICollection<AuthModuleUrlTag> AuthModuleUrlTags { get; set; } = new List<AuthModuleUrlTag>();

    public virtual ICollection<AuthPasswordSetupToken> AuthPasswordSetupTokens { get; set; } = new List<AuthPasswordSetupToken>();

    public virtual ICollection<AuthRefreshToken> AuthRefreshTokens { get; set; } = new List<AuthRefreshToken>();

    public virtual ICollection<AuthReportReportUser> AuthReportReportUsers { get; set; } = new List<AuthReportReportUser>();

    public virtual ICollection<AuthSecurityEvent> AuthSecurityEvents { get; set; } = new List<AuthSecurityEvent>();

    public virtual ICollection<AuthStoredJwt> AuthStoredJwts { get; set; } = new List<AuthStoredJwt>();

    public virtual ICollection<AuthUserAddress> AuthUserAddresses { get; set; } = new List<AuthUserAddress>();

    public virtual ICollection<AuthUserDepartment> AuthUserDepartments { get; set; } = new List<AuthUserDepartment>();

    public virtual ICollection<AuthUserGroup> AuthUserGroups { get; set; } = new List<AuthUserGroup>();

    public virtual ICollection<AuthUserModule> AuthUserModules { get; set; } = new List<AuthUserModule>();

    public virtual ICollection<AuthUserPosition> AuthUserPositions { get; set; } = new List<AuthUserPosition>();
    // Leaves every scalar property null or 0 and every collection an empty list.
    public AuthUser() { }

    // Builds a user from a FullUserDTO. A null two-factor secret, user name or email becomes an
    // empty string, and a null 2FA exemption becomes false, while IsActive is copied as given.
    // Password, Salt, reset codes, admin flags, language and the default department and position
    // are not copied and stay null. For example, a DTO with UserName null and NotRequiredtoUse2Fa
    // null yields UserName "" and NotRequiredtoUse2Fa false.
    public AuthUser(FullUserDTO u)
    {
        this.Id = u.Id;
        this.UnitId = u.UnitId;
        this.PersonId = u.PersonId;
        // After this constructor, a missing secret shows as an empty string rather than null.
        this.SecretKey2Fa = u.SecretKey2Fa ?? "";
        this.NotRequiredtoUse2Fa = u.NotRequiredtoUse2Fa ?? false;
        this.UserName = u.UserName ?? "";
        this.EmailAddress = u.EmailAddress ?? "";
        this.IsActive = u.isActive;
        this.EmailAddress = u.EmailAddress ?? "";

    }
}
