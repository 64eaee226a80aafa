/*
 * Creates users with a salted SHA-256 password hash and checks logins against users whose unit's
 * company has a given CIF. CreateUser calls AddPassword, which takes a salt from GenerateSalt,
 * stores the Base64 text from HashPassword in Password, and then saves. UserVerifyUsernameOrEmail
 * loads candidates through GetUserQry and returns the first one that VerifyPassword accepts.
 * VerifyPassword hashes the password again with the stored salt.
 */
using TalviLix.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Query;
using TalviLix.Models.ContextGeneral;
using System.Security.Cryptography;
using System.Text;
namespace TalviLix.Services
{
    public class HashingPassword : IHashingPassword
    {
        private readonly IAuthApplicationDbContext _dbContext;

        public HashingPassword(IAuthApplicationDbContext dbContext)
        {
            _dbContext = dbContext;
        }

        /// <summary>
        /// Each call gives a fresh 16-byte random salt, so two users with the same password get
        /// different stored values.
        /// </summary>
        public static byte[] GenerateSalt()
        {
            using ( RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider() )
            {
                byte[] salt = new byte[16];
                rng.GetBytes(salt);
                return salt;
            }
        }
        /// <summary>
        /// Hashes the password bytes followed by the salt, then returns Base64 of the salt followed
        /// by the 32-byte digest: 16 + 32 = 48 bytes, which is 64 characters.
        /// </summary>
        public static string HashPassword(string password, byte[] salt)
        {
            using ( SHA256Managed sha256 = new SHA256Managed() )
            {
                byte[] passwordBytes = Encoding.UTF8.GetBytes(password);
                byte[] combinedBytes = new byte[passwordBytes.Length + salt.Length];
                Buffer.BlockCopy(passwordBytes, 0, combinedBytes, 0, passwordBytes.Length);
                Buffer.BlockCopy(salt, 0, combinedBytes, passwordBytes.Length, salt.Length);

                byte[] passwordHash = sha256.ComputeHash(combinedBytes);

                byte[] passwordHashWithSalt = new byte[passwordHash.Length + salt.Length];
                // VerifyPassword rebuilds this exact salt-then-digest layout from the separate
                // Salt field, so changing the order would make every stored password fail to
                // match.
                Buffer.BlockCopy(salt, 0, passwordHashWithSalt, 0, salt.Length);
                Buffer.BlockCopy(passwordHash, 0, passwordHashWithSalt, salt.Length, passwordHash.Length);

                return Convert.ToBase64String(passwordHashWithSalt);
            }
        }
        public async Task<AuthUser> CreateUser(AuthUser create)
        {

            // AddPassword changes create in place before Add, so the saved entity already holds
            // the hash, the salt and IsActive.
            AddPassword(create);
            _dbContext.AuthUsers.Add(create);
            await _dbContext.Instance.SaveChangesAsync();
            return create;
        }
        public static void AddPassword(AuthUser create)
        {
            // A null user or an empty or null password is skipped silently, leaving Password, Salt
            // and IsActive as they were given.
            if (create != null)
            {
                if (create.Password?.Length > 0)
                {
                    byte[] salt = GenerateSalt();
                    string hashedPassword = HashPassword(create.Password, salt);

                    create.IsActive = true;
                    create.Salt = salt;
                    create.Password = hashedPassword;
                }
            }
        }
        public async Task<AuthUser?> UserVerifyUsernameOrEmail(AuthenticateRequestForDB verify)
        {
            // Several users with the same CIF may match the name or email, so all are loaded and
            // each is tried in turn; users without a unit or company are excluded.
            var getUsers = GetUserQry().Where(x =>
                (x.UserName == verify.UsernameOrEmail || x.EmailAddress == verify.UsernameOrEmail)
                && x.Unit != null && x.Unit.Company != null
                && x.Unit.Company.Cif == verify.CIF);
            var usersList = await getUsers.ToListAsync();
            foreach (var user in usersList)
            {
                // Hash the entered password with the user's stored salt and compare it with the stored hash;
                // a user without a stored hash or salt does not match, and the next one is checked
                if (user != null && VerifyPassword(user, verify.Password))
                {
                    return user;
                }
            }
            // Reached both when nothing matches and when no password fits; the caller cannot tell
            // which.
            return null;
        }
        public bool VerifyPassword(AuthUser user, string password)
        {
            // Retrieve the stored password hash and salt from the user entity
            var storedPasswordHash = user.Password;
            var storedSalt = user.Salt;

            if (storedSalt == null || string.IsNullOrEmpty(storedPasswordHash) || string.IsNullOrEmpty(password))
            {
                return false;
            }

            // Hash the password with the stored salt and convert both hashes to UTF-8 bytes
            var passwordHashBytes = Encoding.UTF8.GetBytes(HashPassword(password, storedSalt));
            // FixedTimeEquals returns false when the lengths differ and otherwise takes the same
            // time wherever the strings first differ.
            var storedPasswordHashBytes = Encoding.UTF8.GetBytes(storedPasswordHash);

            // Compare the computed hash with the stored password hash
            return CryptographicOperations.FixedTimeEquals(passwordHashBytes, storedPasswordHashBytes);

        }
        /// <summary>
        /// Ordering by Id makes the pick stable when several users match; no password check or
        /// related data is loaded here.
        /// </summary>
        public async Task<AuthUser?> FindUserByUsernameOrEmailAsync(string usernameOrEmail, string cif)
        {
            return await _dbContext.AuthUsers.Where(x =>
                    (x.UserName == usernameOrEmail || x.EmailAddress == usernameOrEmail)
                    && x.Unit != null && x.Unit.Company != null
                    && x.Unit.Company.Cif == cif)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();
        }
        public async Task<AuthUser?> UserVerifyByIdAsync(int userId)
        {
            return await GetUserQry().FirstOrDefaultAsync(x => x.Id == userId);
                   
        }

        /// <summary>
        /// The eager-load shared by both verifying lookups, so the users they return carry their
        /// person, departments, modules, unit and company.
        /// </summary>
        private IIncludableQueryable<AuthUser, AuthCompany?> GetUserQry()
        {
            return _dbContext.AuthUsers.Include(x => x.Person)
            .Include(x => x.AuthUserDepartments).ThenInclude(x => x.Department)
            .Include(x => x.AuthUserModules).ThenInclude(x => x.Module)
            .Include(x => x.Unit).ThenInclude(x => x.Company);
        }
    }

}
