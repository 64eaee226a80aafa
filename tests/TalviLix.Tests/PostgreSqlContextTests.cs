/*
 * Saves a unit with its company, address, person, department, module and user into a fresh
 * database. It then reads them back in a new context through the navigations.
 */
using Microsoft.EntityFrameworkCore;
using TalviLix.Models.ContextGeneral;
using Xunit;

namespace TalviLix.Tests;

public class PostgreSqlContextTests
{
    [Fact]
    public void UnitAndUserRoundTripThroughTheNavigations()
    {
        using (var db = Pg.Fresh("talvilix_pgcontext"))
        {
            var address = new AuthAddress { Street = "Main", Number = "7" };
            var company = new AuthCompany { Name = "Acme", Cif = "RO1" };
            var unit = new AuthUnit { Uniqueidentifier = "u-1", Company = company };
            var person = new AuthPerson { FirstName = "Ana", LastName = "Pop", Unit = unit };
            var department = new AuthDepartment { Name = "IT", Unit = unit };
            var module = new AuthModule { Name = "Assets", Unit = unit };
            var user = new AuthUser { UserName = "ana", Unit = unit, Person = person };
            user.AuthUserDepartments.Add(new AuthUserDepartment { Department = department, Unit = unit });
            user.AuthUserModules.Add(new AuthUserModule { Module = module, Unit = unit });
            address.Unit = unit;
            // Only address and user are added; the rest is reached through their navigations and
            // saved with them.
            db.AddRange(address, user);
            db.SaveChanges();
        }

        // A second context has nothing tracked, so every value below comes from the database
        // through the Included navigations.
        using (var db = Pg.Context("talvilix_pgcontext"))
        {
            var unit = db.AuthUnits.Include(u => u.Company).Include(u => u.AuthAddresses).Single();
            Assert.Equal("RO1", unit.Company.Cif);
            Assert.Equal("Main", unit.AuthAddresses.Single().Street);

            var user = db.AuthUsers.Include(u => u.Person)
                .Include(u => u.AuthUserDepartments).ThenInclude(d => d.Department)
                .Include(u => u.AuthUserModules).ThenInclude(m => m.Module)
                .Single();
            Assert.Equal("Ana", user.Person.FirstName);
            Assert.Equal("IT", user.AuthUserDepartments.Single().Department.Name);
            Assert.Equal("Assets", user.AuthUserModules.Single().Module.Name);
            // UnitId was never set by hand; it matches because saving filled it in from the Unit
            // navigation.
            Assert.Equal(unit.Id, user.UnitId);
        }
    }
}
