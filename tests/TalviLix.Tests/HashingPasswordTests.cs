/*
 * Exercises HashingPassword against one stored user: creation with salt and hash, login by name or
 * email scoped by the company's CIF, password checks, lookups by name and by id, and that each
 * login loads the person, department and module links and the unit's company. The constructor runs
 * before every test, so each starts from the same single user.
 */
using TalviLix.Models.ContextGeneral;
using TalviLix.Services;
using Xunit;

namespace TalviLix.Tests;

public class HashingPasswordTests : IDisposable
{
    private readonly PELVAVIOAuthenticatorPGSQLContext _db;
    private readonly HashingPassword _hashing;
    private readonly AuthUser _user;

    public HashingPasswordTests()
    {
        _db = Pg.Fresh("talvilix_hashing");
        _hashing = new HashingPassword(_db);
        var unit = new AuthUnit { Uniqueidentifier = "u", Company = new AuthCompany { Name = "Acme", Cif = "RO42" } };
        _user = new AuthUser
        {
            Unit = unit, UserName = "ana", EmailAddress = "ana@example.org", Password = "s3cret",
            Person = new AuthPerson { FirstName = "Ana", Unit = unit }
        };
        _user.AuthUserDepartments.Add(new AuthUserDepartment { Unit = unit, Department = new AuthDepartment { Name = "IT", Unit = unit } });
        _user.AuthUserModules.Add(new AuthUserModule { Unit = unit, Module = new AuthModule { Name = "Assets", Unit = unit } });
        // CreateUser is awaited synchronously because a constructor can't be async; clearing the
        // tracker makes later reads load from the database.
        _hashing.CreateUser(_user).GetAwaiter().GetResult();
        _db.ChangeTracker.Clear();
    }

    public void Dispose() => _db.Dispose();

    /// <summary>
    /// cif defaults to RO42, the company of the user built above.
    /// </summary>
    private Task<AuthUser> Login(string name, string password, string cif = "RO42") =>
        _hashing.UserVerifyUsernameOrEmail(new AuthenticateRequestForDB { UsernameOrEmail = name, Password = password, CIF = cif });

    private static void AssertLoaded(AuthUser user)
    {
        Assert.Equal("Ana", user.Person.FirstName);
        Assert.Equal("IT", user.AuthUserDepartments.Single().Department.Name);
        Assert.Equal("Assets", user.AuthUserModules.Single().Module.Name);
        Assert.Equal("RO42", user.Unit.Company.Cif);
    }

    [Fact]
    public async Task CreatedUserLogsInByNameAndByEmail()
    {
        var stored = _db.AuthUsers.Single();
        Assert.True(stored.IsActive);
        Assert.Equal(16, stored.Salt.Length);
        // The stored password is HashPassword of the plain text with the 16-byte salt, and the
        // account is made active.
        Assert.Equal(HashingPassword.HashPassword("s3cret", stored.Salt), stored.Password);

        AssertLoaded(await Login("ana", "s3cret"));
        Assert.Equal(stored.Id, (await Login("ana@example.org", "s3cret")).Id);
    }

    [Fact]
    public async Task LoginFailsOnWrongPasswordCifOrName()
    {
        Assert.Null(await Login("ana", "wrong"));
        // A correct password under another company's CIF is refused like a wrong password or an
        // unknown name.
        Assert.Null(await Login("ana", "s3cret", "RO43"));
        Assert.Null(await Login("bob", "s3cret"));
    }

    [Fact]
    public async Task AUserWithoutPasswordDoesNotHideTheOneWithIt()
    {
        var companyId = _db.AuthUnits.Single().CompanyId;
        // A second ana with no password and a third with password other sit in new units of the
        // same company; the login still returns the user whose password matches.
        _db.AuthUsers.Add(new AuthUser { Unit = new AuthUnit { Uniqueidentifier = "u2", CompanyId = companyId }, UserName = "ana" });
        await _db.SaveChangesAsync();
        var other = new AuthUser { Unit = new AuthUnit { Uniqueidentifier = "u3", CompanyId = companyId }, UserName = "ana", Password = "other" };
        await _hashing.CreateUser(other);

        Assert.Equal(other.Id, (await Login("ana", "other")).Id);
    }

    [Fact]
    public void VerifyPasswordChecksTheStoredHash()
    {
        var stored = _db.AuthUsers.Single();
        Assert.True(_hashing.VerifyPassword(stored, "s3cret"));
        Assert.False(_hashing.VerifyPassword(stored, "s3cret "));
        Assert.False(_hashing.VerifyPassword(stored, ""));
        // A trailing space or empty input fails, and so does the right hash on a user with no
        // salt.
        Assert.False(_hashing.VerifyPassword(new AuthUser { Password = stored.Password }, "s3cret"));
    }

    [Fact]
    public async Task FindsTheUserByNameAndById()
    {
        var found = await _hashing.FindUserByUsernameOrEmailAsync("ana@example.org", "RO42");
        Assert.Equal("ana", found.UserName);
        // The CIF narrows the lookup too: the same name under RO43 finds nobody.
        Assert.Null(await _hashing.FindUserByUsernameOrEmailAsync("ana", "RO43"));

        _db.ChangeTracker.Clear();
        AssertLoaded(await _hashing.UserVerifyByIdAsync(found.Id));
    }
}
