/*
 * User creation, lookup by id or username/email, and password checks against a stored user.
 */
using TalviLix.Models.ContextGeneral;

namespace TalviLix.Services;

public interface IHashingPassword
{
    Task<AuthUser?> CreateUser(AuthUser create);

    Task<AuthUser?> UserVerifyUsernameOrEmail(AuthenticateRequestForDB verify);

    /// <summary>
    /// Unlike the other lookups, its result type is not nullable.
    /// </summary>
    Task<AuthUser> UserVerifyByIdAsync(int userId);

    Task<AuthUser?> FindUserByUsernameOrEmailAsync(string usernameOrEmail, string cif);

    bool VerifyPassword(AuthUser user, string password);
}
