/*
 * Checks how the DTO classes are built from entities and back. The first test saves a unit with
 * its company, language, modules, translations, URL tags and related rows, reloads it in a second
 * context with includes and maps it through ModuleDTO and UnitDTO. The second builds ModuleDTO
 * from objects in memory to trace its language choice, fallbacks and URL tag replacement. The
 * third runs the constructors and Map methods that turn DTOs into entities, asserting which values
 * are copied and which defaults fill nulls.
 */
using Microsoft.EntityFrameworkCore;
using TalviLix.Models.ContextGeneral;
using TalviLix.Models.User;
using Xunit;

namespace TalviLix.Tests;

public class DtoTests
{
    /// <summary>
    /// Builds an unsaved module for a unit; baseModule defaults to null.
    /// </summary>
    private static AuthModule Module(AuthUnit unit, string name, string url, AuthBaseModule baseModule = null) =>
        new() { Name = name, Url = url, Unit = unit, BaseModule = baseModule };

    [Fact]
    public void UnitReadThroughTheContextBecomesAUnitDto()
    {
        using (var db = Pg.Fresh("talvilix_dto"))
        {
            var ro = new AuthLanguage { NativeName = "Română", Code = "ro-RO" };
            var en = new AuthLanguage { NativeName = "English", Code = "en-US" };
            var company = new AuthCompany { Name = "Acme", Cif = "RO9", SocialCapital = 200m, IsVatpayer = true };
            var unit = new AuthUnit { Uniqueidentifier = "acme", Company = company, Language = en, IsActive = true };
            var module = Module(unit, "Assets", "https://host/{Tenant}/assets/{Missing}");
            module.AuthModuleTranslations.Add(new AuthModuleTranslation { Language = ro, Title = "Active", Description = "ro" });
            module.AuthModuleTranslations.Add(new AuthModuleTranslation { Language = en, Title = "Assets", Description = "en" });
            module.AuthModuleUrlTags.Add(new AuthModuleUrlTag { Unit = unit, TagName = "Tenant", TagValue = "acme" });
            module.AuthModuleUrlTags.Add(new AuthModuleUrlTag { Unit = unit, TagName = "Missing" });
            db.AddRange(module, new AuthAddress { Unit = unit, Street = "Main" }, new AuthDepartment { Unit = unit, Name = "IT" },
                new AuthPosition { Unit = unit, Position = "Chief" }, new AuthUnitConfiguration { Unit = unit, DevExtremeTheme = "dark" });
            db.SaveChanges();
        }

        // Reading through a second context means the DTOs see only what the includes below load.
        using (var db = Pg.Context("talvilix_dto"))
        {
            var unit = db.AuthUnits.Include(u => u.Company).Include(u => u.Language).Include(u => u.AuthAddresses)
                .Include(u => u.AuthDepartments).Include(u => u.AuthPositions).Include(u => u.AuthUnitConfiguration)
                .Include(u => u.AuthModules).ThenInclude(m => m.AuthModuleTranslations).ThenInclude(t => t.Language)
                .Include(u => u.AuthModules).ThenInclude(m => m.AuthModuleUrlTags)
                .Single();
            // Each module gets the unit's language id, so its title and description come from the
            // English translation.
            var modules = unit.AuthModules.Select(m => new ModuleDTO(m, m.AuthModuleTranslations, unit.LanguageId, m.AuthModuleUrlTags)).ToList();

            var dto = new UnitDTO(unit, unit.Company, unit.AuthAddresses.ToList(), modules, unit.AuthDepartments.ToList(), unit.AuthPositions.ToList(), unit.Language);

            Assert.Equal((unit.Id, "acme", true, unit.CompanyId), (dto.Id, dto.Uniqueidentifier, dto.IsActive, dto.CompanyId));
            Assert.Equal(("Acme", "RO9", 200m, true), (dto.Company.Name, dto.Company.Cif, dto.Company.SocialCapital, dto.Company.IsVATPayer));
            Assert.Equal("Main", dto.Company.Addresses.Single().Street);
            var module = dto.Modules.Single();
            Assert.Equal(("https://host/acme/assets/", "Assets", "en"), (module.Url, module.Title, module.Description));
            // Of the two translations only the one in the unit's language is kept.
            Assert.Equal("English", module.ModuleTranslations.Single().Language.NativeName);
            Assert.Equal("IT", dto.Departments.Single().Name);
            Assert.Equal("Chief", dto.Positions.Single().Position);
            Assert.Equal("en-US", dto.Language.Code);

            // This constructor copies the configuration, whose UnitId equals the unit's id; with a
            // null configuration it still builds a UnitConfiguration, only with a null theme.
            var configured = new UnitDTO(unit.AuthUnitConfiguration, unit, unit.Company);
            Assert.Equal(("dark", unit.Id), (configured.UnitConfiguration.DevExtremeTheme, configured.UnitConfiguration.UnitId));
            Assert.Null(new UnitDTO(null, unit).UnitConfiguration.DevExtremeTheme);
        }
    }

    [Fact]
    public void ModuleDtoTakesTheAskedLanguageAndFallsBackToTheUnitOneModule()
    {
        // Both modules share base module 4; defaultModule is the sibling whose translation fills
        // the description the own translation lacks.
        var baseModule = new AuthBaseModule { Id = 4, Name = "Assets" };
        baseModule.AuthBaseModulesTranslations.Add(new AuthBaseModulesTranslation { LanguageId = 3, Name = "Assets EN" });
        var defaultModule = new AuthModule { Id = 1, UnitId = 1, BaseModuleId = 4, BaseModule = baseModule };
        defaultModule.AuthModuleTranslations.Add(new() { LanguageId = 3, Module = defaultModule, ModuleId = 1, Title = "Default", Description = "Default description" });
        var module = new AuthModule { Id = 2, UnitId = 7, BaseModuleId = 4, BaseModule = baseModule, Url = "/{A}/{ }/x" };
        baseModule.AuthModules.Add(defaultModule);
        baseModule.AuthModules.Add(module);
        // A module's own translations, as UnitDTO hands them on.
        var translations = new List<AuthModuleTranslation>
        {
            new() { LanguageId = 3, Module = module, ModuleId = 2, Title = "Own title" },
            new() { LanguageId = 1, Module = module, ModuleId = 2, Title = "Titlu", Description = "Descriere" }
        };
        // Tag A has no value and tag " " has a blank name; the asserts show how each is treated in
        // the Url.
        var tags = new List<AuthModuleUrlTag> { new() { TagName = "A", TagValue = null }, new() { TagName = " ", TagValue = "blank" } };

        var english = new ModuleDTO(module, translations, 3, tags);
        // Language 3: the own title has no description, so "Default description" comes from the
        // sibling's translation; {A} becomes empty and { } stays, turning /{A}/{ }/x into //{ }/x.
        Assert.Equal(("//{ }/x", "Own title", "Default description"), (english.Url, english.Title, english.Description));
        // The base module's translation is picked by the same language id.
        Assert.Equal(("Assets", "Assets EN"), (english.BaseModule.Name, english.BaseModule.Translation));
        Assert.Equal("Own title", english.ModuleTranslations.Single().Title);

        // Language 1 with no tags: both texts come from the Romanian translation, the Url is
        // unchanged, and the base module, lacking a language-1 translation, falls back to its
        // Name.
        var romanian = new ModuleDTO(module, translations, 1);
        Assert.Equal(("Titlu", "Descriere", "/{A}/{ }/x"), (romanian.Title, romanian.Description, romanian.Url));
        Assert.Equal("Assets", romanian.BaseModule.Translation);

        // A module with BaseModuleId 5 and no BaseModule still takes the title from the given
        // list, though it carries ModuleId 2, and has no sibling for a description, so that stays
        // null.
        var unknown = new ModuleDTO(new AuthModule { Id = 3, UnitId = 7, BaseModuleId = 5 }, translations, 3);
        Assert.Equal(("Own title", null), (unknown.Title, unknown.Description));
    }

    [Fact]
    public void ReverseConstructorsAndMapsCarryTheDtoValues()
    {
        // The user keeps the DTO's null PersonId and isActive false; mapping back to UserDTO keeps
        // PersonId null.
        var user = new AuthUser(new FullUserDTO { Id = 3, UnitId = 2, UserName = "ana", EmailAddress = "a@b.c", isActive = false });
        Assert.Equal((3, 2, (int?)null, "ana", "a@b.c", false), (user.Id, user.UnitId, user.PersonId, user.UserName, user.EmailAddress, user.IsActive));
        Assert.Null(new UserDTO(user).PersonId);

        var department = new AuthDepartment(new DepartmentDTO { Id = 4, Name = "IT", Code = "I" });
        // A null EmailAddress becomes an empty string while UnitId and ParentId stay null;
        // AuthGroup instead turns a missing UnitId into 0.
        Assert.Equal((4, (int?)null, "IT", "I", "", (int?)null), (department.Id, department.UnitId, department.Name, department.Code, department.EmailAddress, department.ParentId));
        var group = new AuthGroup(new GroupDTO { Id = 5, Name = "G" });
        Assert.Equal((5, 0, "G"), (group.Id, group.UnitId, group.Name));
        var position = new AuthPosition(new PositionDTO { Id = 6, Position = "P" });
        Assert.Equal((6, (int?)null, "P"), (position.Id, position.UnitId, position.Position));

        var module = new AuthModule(new ModuleDTO { Id = 7, Name = "M", DashboardIcon = "i.png", BaseModule = new BaseModuleDTO { Id = 4 }, WebOrderIndex = 2 });
        // DashboardIcon goes to Icon, a null Url to "", and BaseModuleId to the base module's Id;
        // a base module with Id 0 gives a null BaseModuleId.
        Assert.Equal((7, (int?)null, "M", "i.png", "", 4, 2), (module.Id, module.UnitId, module.Name, module.Icon, module.Url, module.BaseModuleId, module.WebOrderIndex));
        Assert.Null(new AuthModule(new ModuleDTO { BaseModule = new BaseModuleDTO() }).BaseModuleId);

        var client = new AuthClientsOld(new ClientDTO { Id = 8, Name = null, UnitId = 2, IsCompany = null });
        // Nulls get defaults: Name "", PaymentDays 0, IsCompany false, LanguageId 1.
        Assert.Equal((8, "", 0, false, 1), (client.Id, client.Name, client.PaymentDays, client.IsCompany, client.LanguageId));

        var configuration = new AuthUnitConfiguration(new UnitConfigurationDTO { Id = 9, UnitId = 2, SendGridApiKey = "sg", OpenAiEnabled = true });
        Assert.Equal((9, 2, "sg", true), (configuration.Id, configuration.UnitId, configuration.SendGridApiKey, configuration.OpenAiEnabled));

        var unit = new AuthUnit(new UnitDTO { CompanyId = 3, Uniqueidentifier = "" });
        // An empty Uniqueidentifier is replaced by a 36-character value, and IsActive is true.
        Assert.Equal((3, true, 36), (unit.CompanyId, unit.IsActive, unit.Uniqueidentifier.Length));

        // Map copies the DTO's fields onto an entity that already exists.
        var payment = new AuthNetopiaPayment();
        payment.Map(new NetopiaPayment { Id = 1, UnitId = 2, OrderId = "o-1", Value = 10.5m, IsPayed = true });
        var log = new AuthNetopiaPaymentLog();
        log.Map(new NetopiaPaymentLog { Id = 2, IdNetopiaPayment = 1, ErrorCode = "E1", JsonConfirm = "{}" });
        var payer = new AuthNetopiaPaymentPayer();
        payer.Map(new NetopiaPaymentPayer { Id = 3, IdPerson = 4, Email = "p@x.y", CountryName = "Romania" });
        Assert.Equal(("o-1", 10.5m, true), (payment.OrderId, payment.Value, payment.IsPayed));
        Assert.Equal((1, "E1", "{}"), (log.IdNetopiaPayment, log.ErrorCode, log.JsonConfirm));
        Assert.Equal((4, "p@x.y", "Romania"), (payer.IdPerson, payer.Email, payer.CountryName));
    }
}
