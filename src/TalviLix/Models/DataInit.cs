/*
 * Seeds a fresh database with a fixed starting set of rows. These are an address, company and unit
 * chain, an administrator person and user with module, address and department links, six
 * languages, module descriptions in two languages, email templates read from a JSON file, and a
 * two-level tree of report types. Insert is the only public entry point and calls the private
 * helpers in a fixed order, so rows referenced by fixed ids already exist when their dependents
 * are added. Fixed-id rows are added only when their id is missing, templates only when their
 * language and name pair is missing, and report types only into an empty table, so a second run
 * adds nothing already present. On SQL Server, Insert toggles IDENTITY_INSERT per save through
 * context events; on PostgreSQL, AdvanceIdentities moves the sequences past the seeded ids
 * afterwards.
 */
using TalviLix.Models.ContextGeneral;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace TalviLix.Models
{
    /// <summary>
    /// Stateless; all state for one run lives in locals of Insert, including the table name shared
    /// by the two event handlers.
    /// </summary>
    public static class DataInit
    {
        /// <summary>
        /// Returns a log with one text entry per fixed-id row or template this call added; report
        /// types are inserted without entries, so a run where nothing was missing returns an empty
        /// list. Every save goes through db.Instance, the EF Core context behind the interface.
        /// </summary>
        public static List<string> Insert(IAuthApplicationDbContext db)
        {
            // Entries are a label followed by the id, e.g. "AuthLanguages 3"; nothing in this
            // class reads them back.
            List<string> ret = new List<string>();
            // SQL Server refuses the explicit ids below in IDENTITY columns unless IDENTITY_INSERT is on for the table
            // that a save writes, in the same session: one connection for the whole Insert, each save turns it on and off.
            string identityTable = null;
            // Runs just before each SaveChanges. It takes the entity type of the first Added entry
            // and switches IDENTITY_INSERT on for that table only. This works because every save
            // in this class carries rows of one entity type: the per-row blocks add one object,
            // and the template loop and the report type list each add rows of a single type.
            void IdentityInsertOn(object sender, SavingChangesEventArgs e)
            {
                // Entries() also lists Unchanged entries left from earlier saves in this run, so
                // the state filter is what limits the choice to rows about to be written; with
                // nothing Added the result is null and no SQL is sent.
                var entity = db.Instance.ChangeTracker.Entries().FirstOrDefault(x => x.State == EntityState.Added)?.Metadata;
                // A null IdentityKey means the table has no identity column, and SQL Server
                // rejects SET IDENTITY_INSERT on such a table, so the save runs without it.
                if (entity != null && IdentityKey(entity) != null)
                {
                    // Kept in the captured local so the Off handler switches off the same table
                    // that was switched on.
                    identityTable = entity.GetTableName();
                    // Sent on the connection opened in Insert, so the setting is still in force
                    // when SaveChanges issues its INSERT in the same session; the name comes from
                    // the model metadata and is bracketed as a SQL Server identifier.
                    db.Instance.Database.ExecuteSqlRaw("SET IDENTITY_INSERT [" + identityTable + "] ON");
                }
            }
            // Attached to both SavedChanges and SaveChangesFailed, so the setting is cleared
            // whether the save succeeded or threw. SQL Server allows IDENTITY_INSERT on for only
            // one table per session, so leaving it on would make the next save's ON fail for a
            // different table.
            void IdentityInsertOff(object sender, EventArgs e)
            {
                // Null when the On handler found no Added identity row, e.g. the template save
                // when every template already existed; then no statement is sent.
                if (identityTable != null)
                {
                    // Same bracketed name as the ON statement.
                    db.Instance.Database.ExecuteSqlRaw("SET IDENTITY_INSERT [" + identityTable + "] OFF");
                    // Reset so a later save that needs no identity insert does not switch a table
                    // off a second time.
                    identityTable = null;
                }
            }
            // Checked once and reused in finally, so the cleanup undoes exactly what was set up;
            // false for PostgreSQL or any other provider.
            bool sqlServer = db.Instance.Database.IsSqlServer();
            if (sqlServer)
            {
                // Keeps one connection open for the whole run; otherwise EF can open and close a
                // connection per command, and the SET sent by the handler would not apply to the
                // INSERT that follows.
                db.Instance.Database.OpenConnection();
                // Attached before the first save below and kept until finally, so each of the many
                // SaveChanges calls in this run gets its own ON and OFF pair.
                db.Instance.SavingChanges += IdentityInsertOn;
                // SavedChanges fires only after a successful save.
                db.Instance.SavedChanges += IdentityInsertOff;
                // SaveChangesFailed covers a save that throws, e.g. on a constraint violation,
                // before the exception leaves SaveChanges.
                db.Instance.SaveChangesFailed += IdentityInsertOff;
            }
            // finally runs on success or exception, detaching the handlers so later saves on the
            // same context do not send these statements, and closing the connection opened above.
            try
            {
                // Creare implicita PELVAVIOAdmin
                if (!db.AuthAddresses.Any(x => x.Id == 1))
                {
                    // The first address has no UnitId; the same values are repeated for address 2,
                    // which belongs to unit 1 and is the one linked to the user.
                    var obj = new AuthAddress { Id = 1, Apartment = "", Block = "", Settlement = "Exampleville", SettlementCode = 32, CountryCode = 132, Country = "România", Floor = "", Number = "1", Street = "-", StreetCode = 1 };
                    db.AuthAddresses.Add(obj);
                    // Saved at once so the next Any check and any later row that refers to id 1
                    // find it in the database.
                    db.Instance.SaveChanges();
                    // obj.Id is the explicit 1 set above, not a value generated by the store.
                    ret.Add("AuthAddresses " + obj.Id.ToString());
                }
                // Each check queries the database by id, so rows that a previous run saved are
                // skipped and a partly seeded database is completed block by block.
                if (!db.AuthCompanies.Any(x => x.Id == 1))
                {
                    // Company 1 must exist before unit 1, which refers to it by CompanyId.
                    var obj = new AuthCompany { Id = 1, Name = "Example Systems", Cif = "12345678", Nirc = "" };
                    db.AuthCompanies.Add(obj);
                    db.Instance.SaveChanges();
                    ret.Add("AuthCompanies " + obj.Id.ToString());
                }
                // Unit 1 is the UnitId for almost every row seeded after this point.
                if (!db.AuthUnits.Any(x => x.Id == 1))
                {
                    // A fresh Guid per insert, written as 32 hex digits without hyphens; an
                    // existing unit 1 keeps its value because this block is skipped.
                    var obj = new AuthUnit { Id = 1, CompanyId = 1, IsActive = true, Uniqueidentifier = Guid.NewGuid().ToString().Replace("-", "") };
                    db.AuthUnits.Add(obj);
                    db.Instance.SaveChanges();
                    ret.Add("AuthUnits " + obj.Id.ToString());
                }
                // Address 2 needs unit 1, so it follows the unit block rather than sitting next to
                // address 1.
                if (!db.AuthAddresses.Any(x => x.Id == 2))
                {
                    var obj = new AuthAddress { Id = 2, UnitId = 1, Apartment = "", Block = "", Settlement = "Exampleville", SettlementCode = 32, CountryCode = 132, Country = "România", Floor = "", Number = "1", Street = "-", StreetCode = 1 };
                    db.AuthAddresses.Add(obj);
                    db.Instance.SaveChanges();
                    ret.Add("AuthUserModules " + obj.Id.ToString());
                }
                // Person 1 must exist before user 1, whose PersonId points to it.
                if (!db.AuthPersons.Any(x => x.Id == 1))
                {
                    var obj = new AuthPerson { Id = 1, UnitId = 1, FirstName = "ADMIN", LastName = "-", EmailAddress = "office@vendor.example" };
                    db.AuthPersons.Add(obj);
                    db.Instance.SaveChanges();
                    ret.Add("AuthPerson " + obj.Id.ToString());
                }
                if (!db.AuthDepartments.Any(x => x.Id == 1))
                {
                    // Only the department itself is created here; the AuthUserDepartments block
                    // below links user 1 to it.
                    var obj = new AuthDepartment { Id = 1, UnitId = 1, Code = "ADMIN", EmailAddress = "office@vendor.example" };
                    db.AuthDepartments.Add(obj);
                    db.Instance.SaveChanges();
                    ret.Add("AuthDepartments " + obj.Id.ToString());
                }
                // The salt and hash are computed on every run, before the existence check; they
                // are stored only if user 1 is added, and the plain text is not written anywhere
                // by this method.
                string pass = "CHANGE_ME_ADMIN_PASSWORD";
                byte[] salt = Services.HashingPassword.GenerateSalt();
                string hashedPassword = Services.HashingPassword.HashPassword(pass, salt);
                // Existence is checked by id only, so a row with the same UserName under another
                // id does not stop this insert.
                if (!db.AuthUsers.Any(x => x.Id == 1))
                {
                    // User 1 refers to unit 1 and person 1 seeded above, stores the salt that was
                    // passed to HashPassword, and is flagged both super admin and admin.
                    var obj = new AuthUser { Id = 1, UnitId = 1, PersonId = 1, IsActive = true, Salt = salt, UserName = "PELVAVIOAdmin", Password = hashedPassword, EmailAddress = "office@vendor.example", IsSuperAdmin = true, IsAdmin = true };
                    db.AuthUsers.Add(obj);
                    db.Instance.SaveChanges();
                    ret.Add("AuthUsers " + obj.Id.ToString());
                }
                // Module 1 is the only module this method adds; the translation step later looks
                // modules up by Name.
                if (!db.AuthModules.Any(x => x.Id == 1))
                {
                    // Icon and Url are stored as given strings; nothing here checks or fetches
                    // them.
                    var obj = new AuthModule { Id = 1, UnitId = 1, Name = "Management Active", Icon = "assets/dashboard_icons/dashboard-active.png", Url = "https://localhost/asset/#/asset/" };
                    db.AuthModules.Add(obj);
                    db.Instance.SaveChanges();
                    ret.Add("AuthUserModules " + obj.Id.ToString());
                }
                // Links user 1 to module 1, so both must have been saved first.
                if (!db.AuthUserModules.Any(x => x.Id == 1))
                {
                    // UnitId, ModuleId and UserId all point at rows with id 1 seeded above.
                    var obj = new AuthUserModule { Id = 1, UnitId = 1, ModuleId = 1, UserId = 1 };
                    db.AuthUserModules.Add(obj);
                    db.Instance.SaveChanges();
                    ret.Add("AuthUserModules " + obj.Id.ToString());
                }
                // Links user 1 to address 2, not address 1.
                if (!db.AuthUserAddresses.Any(x => x.Id == 1))
                {
                    var obj = new AuthUserAddress { Id = 1, UnitId = 1, AddressId = 2, UserId = 1 };
                    db.AuthUserAddresses.Add(obj);
                    db.Instance.SaveChanges();
                    ret.Add("AuthPerson " + obj.Id.ToString());
                }
                if (!db.AuthUserDepartments.Any(x => x.Id == 1))
                {
                    // Only UserId and UnitId are given; the other columns keep their defaults.
                    var obj = new AuthUserDepartment { Id = 1, UserId = 1, UnitId = 1 };
                    db.AuthUserDepartments.Add(obj);
                    db.Instance.SaveChanges();
                    ret.Add("AuthUserDepartment " + obj.Id.ToString());
                }
                // Languages go in before translations because translations use LanguageId 1 and 3.
                InsertLanguages(db, ret);

                // Runs after module 1 is saved, since each translation is added only if a module
                // with its Name is stored.
                InsertModuleTranslations(db, ret);

                InsertDynamicReportTypes(db, ret);
                // Runs after InsertLanguages, so language ids named in the JSON can refer to the
                // seeded languages.
                InsertRazorTemplates(db, ret);
                // Must stay last: it reads the change tracker, which by now holds every row this
                // run added.
                AdvanceIdentities(db);
            }
            finally
            {
                // Same flag as at setup; on other providers nothing was attached or opened.
                if (sqlServer)
                {
                    // Removing the same local function delegates detaches exactly the handlers
                    // added above.
                    db.Instance.SavingChanges -= IdentityInsertOn;
                    db.Instance.SavedChanges -= IdentityInsertOff;
                    db.Instance.SaveChangesFailed -= IdentityInsertOff;
                    // Pairs with OpenConnection above.
                    db.Instance.Database.CloseConnection();
                }
            }

            // Returned only after finally has restored the context.
            return ret;
        }

        // PostgreSQL identity columns don't advance on the explicit ids above: move them past the seeded rows.
        private static void AdvanceIdentities(IAuthApplicationDbContext db)
        {
            // SQL Server needs no step here, because an explicit value above the current identity
            // becomes its new current value.
            if (!db.Instance.Database.IsNpgsql())
            {
                return;
            }
            // Entity types come from tracked entries, so only types with rows tracked by this
            // context are advanced; a table where every seed row already existed is left as it is.
            // Distinct gives one statement per type.
            foreach (var entity in db.Instance.ChangeTracker.Entries().Select(e => e.Metadata).Distinct())
            {
                // Types with a composite key, or a key not generated on add, have no sequence to
                // move and are skipped.
                var key = IdentityKey(entity);
                if (key != null)
                {
                    // Both names come from the EF model, so they match the database names
                    // including their case.
                    string table = entity.GetTableName(), column = key.GetColumnName();
                    // The table sits in double quotes inside the string because
                    // pg_get_serial_sequence folds an unquoted table name to lower case, while it
                    // takes the column name as written. setval to MAX makes the next generated
                    // value MAX+1; for example, after languages 1 to 6 the next language gets id
                    // 7.
                    db.Instance.Database.ExecuteSqlRaw("SELECT setval(pg_get_serial_sequence('\"" + table + "\"', '" + column + "'), (SELECT MAX(\"" + column + "\") FROM \"" + table + "\"))");
                }
            }
        }

        // The entity's single store-generated key (an identity column on PostgreSQL and SQL Server), or null.
        private static IProperty IdentityKey(IEntityType entity)
        {
            // Null when the entity type has no primary key.
            var key = entity.FindPrimaryKey()?.Properties;
            // Example: a type keyed by a single Id marked ValueGenerated.OnAdd returns that
            // property; a two-column key or a key the application assigns returns null.
            return key?.Count == 1 && key[0].ValueGenerated == ValueGenerated.OnAdd ? key[0] : null;
        }

        /// <summary>
        /// Reads template rows from a JSON file and adds those whose language and name pair is not
        /// yet stored, in one save at the end.
        /// </summary>
        private static void InsertRazorTemplates(IAuthApplicationDbContext dbContext, List<string> ret)
        {
            // Relative path, resolved against the process's current working directory.
            string jsonFilePath = "DefaultValues/default-email-templates.json";
            // A missing file is not an error; the method returns with nothing added.
            if (File.Exists(jsonFilePath))
            {
                string jsonContent = File.ReadAllText(jsonFilePath);
                // Case-insensitive matching lets JSON keys such as "name" fill the Name property.
                var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
                // Returns null for a file holding the JSON literal null and throws on malformed
                // JSON; that exception leaves Insert after its finally block has run.
                var templates = JsonSerializer.Deserialize<List<AuthRazorEmailTemplate>>(jsonContent, options);

                // Also returns for an empty array, before any save.
                if (templates == null || !templates.Any())
                {
                    return;
                }

                // Each deserialized object is added as is, with whatever Id the JSON carries.
                foreach (var template in templates)
                {
                    // The check queries saved rows only, so templates added earlier in this loop
                    // are not visible to it.
                    if (!dbContext.AuthRazorEmailTemplates.Any(x => x.LanguageId == template.LanguageId && x.Name == template.Name))
                    {
                        dbContext.AuthRazorEmailTemplates.Add(template);
                        ret.Add($"AuthRazorTemplates {template.Name} {template.LanguageId}");
                    }
                }

                // One save for all new templates; with none added it writes nothing.
                dbContext.Instance.SaveChanges();
            }
        }

        /// <summary>
        /// Six languages with ids 1 to 6, each added and saved on its own when its id is missing;
        /// only id 1 has IsDefault set to 1.
        /// </summary>
        private static void InsertLanguages(IAuthApplicationDbContext db, List<string> ret)
        {
			if (!db.AuthLanguages.Any(x => x.Id == 1))
			{
				// Flag paths are stored as relative strings, and Isoname is null for all six
				// languages.
				var language = new AuthLanguage { Id = 1, NativeName = "Română", Active = true, Code = "ro-RO", IsDefault = 1, FlagUrl = "Fisiere/Flags/ro.png", Isoname = null, Isocode = "RO", IsAccepted = false };
				db.AuthLanguages.Add(language);
				db.Instance.SaveChanges();
				ret.Add($"AuthLanguages {language.Id}");
			}
			if (!db.AuthLanguages.Any(x => x.Id == 2))
			{
				var language = new AuthLanguage { Id = 2, NativeName = "Magyarul", Active = true, Code = "hu-HU", IsDefault = 0, FlagUrl = "Fisiere/Flags/hu.png", Isoname = null, Isocode = "HU", IsAccepted = false };
				db.AuthLanguages.Add(language);
				db.Instance.SaveChanges();
                ret.Add($"AuthLanguages {language.Id}");
			}
            if (!db.AuthLanguages.Any(x => x.Id == 3))
            {
                var language = new AuthLanguage { Id = 3, NativeName = "English", Active = true, Code = "en-US", IsDefault = 0, FlagUrl = "Fisiere/Flags/en.png", Isoname = null, Isocode = "EN", IsAccepted = false };
                db.AuthLanguages.Add(language);
                db.Instance.SaveChanges();
                ret.Add($"AuthLanguages {language.Id}");
            }
            if (!db.AuthLanguages.Any(x => x.Id == 4))
            {
                // Stored with Active false, unlike the other five.
                var language = new AuthLanguage { Id = 4, NativeName = "Français", Active = false, Code = "fr-FR", IsDefault = 0, FlagUrl = "Fisiere/Flags/fr.png", Isoname = null, Isocode = "FR", IsAccepted = false };
                db.AuthLanguages.Add(language);
                db.Instance.SaveChanges();
                ret.Add($"AuthLanguages {language.Id}");
            }
            if (!db.AuthLanguages.Any(x => x.Id == 5))
            {
                var language = new AuthLanguage { Id = 5, NativeName = "Italiano", Active = true, Code = "it-IT", IsDefault = 0, FlagUrl = "Fisiere/Flags/it.png", Isoname = null, Isocode = "IT", IsAccepted = false };
                db.AuthLanguages.Add(language);
                db.Instance.SaveChanges();
                ret.Add($"AuthLanguages {language.Id}");
            }
            if (!db.AuthLanguages.Any(x => x.Id == 6))
            {
                var language = new AuthLanguage { Id = 6, NativeName = "Deutsch", Active = true, Code = "de-DE", IsDefault = 0, FlagUrl = "Fisiere/Flags/de.png", Isoname = null, Isocode = "DE", IsAccepted = false };
                db.AuthLanguages.Add(language);
                db.Instance.SaveChanges();
                ret.Add($"AuthLanguages {language.Id}");
            }
        }

        /// <summary>
        /// Ten translations with ids 1 to 10: ids 1 to 5 have LanguageId 1 and ids 6 to 10 have
        /// LanguageId 3, each half covering module ids 1 to 5 in the same order.
        /// </summary>
        private static void InsertModuleTranslations(IAuthApplicationDbContext db, List<string> ret)
		{
			// Two conditions apply: the translation id is free, and a module with the matching
			// Name is stored. Insert seeds only "Management Active", so on a fresh database only
			// translations 1 and 6 are added unless the other modules exist.
			if (!db.AuthModuleTranslations.Any(x => x.Id == 1))
			{
				if (db.AuthModules.Any(m => m.Name == "Management Active"))
				{
					// ModuleId and LanguageId are written as fixed numbers; the matched module row
					// is not read, so the Name check is the only link to it.
					var obj = new AuthModuleTranslation
					{
						Id = 1,
						LanguageId = 1,
						ModuleId = 1,
						Title = "Management Active",
						Description = "Aplicația de management al activelor este un instrument esențial pentru gestionarea eficientă a resurselor tale. Cu ajutorul acestei aplicații, firmele pot urmări întreaga durată de viață a activelor – de la achiziție până la scoaterea din uz – și pot optimiza utilizarea acestora pentru a reduce costurile operaționale și a crește productivitatea. Ai acces la inventar, active cu mentenanță, incidente, rapoarte și alte statistici pentru un tablou de ansamblu al activelor din companie."
					};
					db.AuthModuleTranslations.Add(obj);
					db.Instance.SaveChanges();
					ret.Add($"AuthModuleTranslation {obj.Id}");
				}
			}
			if (!db.AuthModuleTranslations.Any(x => x.Id == 2))
			{
				// Translations 2 and 7 go in only if a module named "Management Iluminat" already
				// exists; Insert does not create one.
				if (db.AuthModules.Any(m => m.Name == "Management Iluminat"))
				{
					var obj = new AuthModuleTranslation
					{
						Id = 2,
						LanguageId = 1,
						ModuleId = 2,
						Title = "Management Iluminat",
						Description = "Odată cu dezvoltarea tehnologiei Internet of Things (IoT) și a sistemelor de automatizare, sistemele inteligente de iluminat au devenit mai avansate și mai accesibile.\r\n\r\nAceste sisteme permit controlul și monitorizarea iluminatului în timp real, folosind senzori, algoritmi și software specializat pentru a crea un mediu de iluminare personalizat și eficient din punct de vedere energetic. "
					};
					db.AuthModuleTranslations.Add(obj);
					db.Instance.SaveChanges();
					ret.Add($"AuthModuleTranslation {obj.Id}");
				}
			}
			if (!db.AuthModuleTranslations.Any(x => x.Id == 3))
			{
				if (db.AuthModules.Any(m => m.Name == "Management Deșeuri"))
				{
					var obj = new AuthModuleTranslation
					{
						Id = 3,
						LanguageId = 1,
						ModuleId = 3,
						Title = "Management Deșeuri",
						Description = "Aplicația de management deșeuri ajută la organizarea, monitorizarea și optimizarea procesului de colectare și gestionare a deșeurilor. Această aplicație integrează într-un singur loc managementul: eco-insulelor, containerelor, echipamentelor IoT, utilizatorilor, locațiilor, autospecialelor de colectare deșeuri și a altor device-uri. Dintr-o singură interfață ai acces la o serie de instrumente pentru procese mai eficiente și clare în inițiativele de colectare, reciclare și sustenabilitate. "
					};
					db.AuthModuleTranslations.Add(obj);
					db.Instance.SaveChanges();
					ret.Add($"AuthModuleTranslation {obj.Id}");
				}
			}
			if (!db.AuthModuleTranslations.Any(x => x.Id == 4))
			{
				if (db.AuthModules.Any(m => m.Name == "Platformă cereri de finanțare"))
                {
                    var obj = new AuthModuleTranslation
                    {
                        Id = 4,
                        LanguageId = 1,
                        ModuleId = 4,
                        Title = "Platformă cereri de finanțare",
                        Description = "Patforma pentru gestionarea cererilor de finanțare include funcționalități care să simplifice și să eficientizeze întregul proces de la completarea online, atașarea de documente și depunerea cererii până la schimbul de mesaje și verificarea statusului cererii în timp real.\r\n\r\nFormularul online este ușor de parcurs și de completat, iar programul te anunță atunci când nu ai completat ceva în vederea finalizării cererii. "
                    };
                    db.AuthModuleTranslations.Add(obj);
                    db.Instance.SaveChanges();
                    ret.Add($"AuthModuleTranslation {obj.Id}");
                }
			}
			if (!db.AuthModuleTranslations.Any(x => x.Id == 5))
			{
                if (db.AuthModules.Any(m => m.Name == "Programari Online"))
                {
                    var obj = new AuthModuleTranslation
                    {
                        Id = 5,
                        LanguageId = 1,
                        ModuleId = 5,
                        Title = "Programări online",
                        Description = "Aplicația de programări online este un instrument complet și ușor de utilizat, conceput pentru a optimiza gestionarea programărilor și activităților din cadrul unei companii.\r\n\r\nStabiliți intervale orare flexibile pentru fiecare zi a săptămânii și urmăriți rapid disponibilitatea în calendarul integrat. Aplicația permite definirea unui număr nelimitat de specializări, cabinete, programe, utilizatori și publicarea online pe site-ul companiei a unui calendar actualizat în timp real. "
                    };
                    db.AuthModuleTranslations.Add(obj);
                    db.Instance.SaveChanges();
                    ret.Add($"AuthModuleTranslation {obj.Id}");
                }
			}
            if (!db.AuthModuleTranslations.Any(x => x.Id == 6))
            {
                // Same Name check as translation 1; together they give module 1 a text in language
                // 1 and in language 3.
                if (db.AuthModules.Any(m => m.Name == "Management Active"))
                {
                    var obj = new AuthModuleTranslation
                    {
                        Id = 6,
                        LanguageId = 3,
						ModuleId = 1,
                        Title = "Asset Management",
                        Description = "The asset management application is an essential tool for efficiently managing your resources. This application enables companies to track the entire lifecycle of assets—from acquisition to decommissioning—and optimize their usage to reduce operational costs and boost productivity. It provides access to inventory, assets with maintenance needs, incidents, reports, and other statistics, offering an overview of the company’s assets."
                    };
                    db.AuthModuleTranslations.Add(obj);
                    db.Instance.SaveChanges();
                    ret.Add($"AuthModuleTranslation {obj.Id}");
                }
			}
            if (!db.AuthModuleTranslations.Any(x => x.Id == 7))
            {
                if (db.AuthModules.Any(m => m.Name == "Management Iluminat"))
                {
                    var obj = new AuthModuleTranslation
                    {
                        Id = 7,
                        LanguageId = 3,
						ModuleId = 2,
                        Title = "Lighting Management",
                        Description = "With the advancement of Internet of Things (IoT) technology and automation systems, smart lighting systems have become more advanced and accessible.\r\n\r\nThese systems allow for real-time control and monitoring of lighting, using sensors, algorithms, and specialized software to create a personalized and energy-efficient lighting environment."
                    };
                    db.AuthModuleTranslations.Add(obj);
                    db.Instance.SaveChanges();
                    ret.Add($"AuthModuleTranslation {obj.Id}");
                }
			}
            if (!db.AuthModuleTranslations.Any(x => x.Id == 8))
            {
                if (db.AuthModules.Any(m => m.Name == "Management Deșeuri"))
                {
                    var obj = new AuthModuleTranslation
                    {
                        Id = 8,
                        LanguageId = 3,
						ModuleId = 3,
                        Title = "Waste Management",
                        Description = "The waste management application helps organize, monitor, and optimize the process of waste collection and management. This app integrates the management of eco-islands, containers, IoT equipment, users, locations, waste collection vehicles, and other devices into a single interface. From one platform, you have access to a range of tools for more efficient and transparent processes in collection, recycling, and sustainability initiatives."
                    };
                    db.AuthModuleTranslations.Add(obj);
                    db.Instance.SaveChanges();
                    ret.Add($"AuthModuleTranslation {obj.Id}");
                }
			}
            if (!db.AuthModuleTranslations.Any(x => x.Id == 9))
            {
                if (db.AuthModules.Any(m => m.Name == "Platformă cereri de finanțare"))
                {
                    var obj = new AuthModuleTranslation
                    {
                        Id = 9,
                        LanguageId = 3,
						ModuleId = 4,
                        Title = "Funding Request Platform",
                        Description = "The platform for managing funding requests includes features that simplify and streamline the entire process—from filling out online forms, attaching documents, and submitting the request to exchanging messages and checking the request status in real-time.\r\n\r\nThe online form is easy to navigate and complete, and the program notifies you if any information is missing to ensure the request can be finalized."
                    };
                    db.AuthModuleTranslations.Add(obj);
                    db.Instance.SaveChanges();
                    ret.Add($"AuthModuleTranslation {obj.Id}");
                }
			}
            if (!db.AuthModuleTranslations.Any(x => x.Id == 10))
            {
                // Spelled without diacritics, matching the lookup for translation 5.
                if (db.AuthModules.Any(m => m.Name == "Programari Online"))
                {
                    var obj = new AuthModuleTranslation
                    {
                        Id = 10,
                        LanguageId = 3,
						ModuleId = 5,
                        Title = "Online Scheduling",
                        Description = "The online scheduling application is a complete, user-friendly tool designed to streamline the management of appointments and activities within a company.\r\n\r\nSet flexible time slots for each day of the week and quickly track availability in the integrated calendar. The application allows for an unlimited number of specializations, offices, schedules, and users, and publishes a real-time updated calendar on the company’s website. "
                    };
                    db.AuthModuleTranslations.Add(obj);
                    db.Instance.SaveChanges();
                    ret.Add($"AuthModuleTranslation {obj.Id}");
                }
			}
        }

        /// <summary>
        /// Adds the whole report type tree in one save, but only into an empty table. If any report
        /// type row exists, nothing is added, so new entries in this list do not reach databases
        /// already seeded. No entries are added to ret.
        /// </summary>
        private static void InsertDynamicReportTypes(IAuthApplicationDbContext db, List<string> ret)
        {
            // Any() with no predicate looks at every row, not only the ids listed below.
            if(db.AuthDynamicReportTypes.Any())
            {
                return;
            }
            // Ids run from 1 to 108. Rows with ParentId null are roots, and every other row points
            // at one of those roots, so the tree has two levels; for example, 48 to 54 sit under
            // 47.
            var data = new List<AuthDynamicReportType>
            {
                new AuthDynamicReportType { Id = 1, Name = "Contract", ResourceName = "Contract", ParentId = null },
                new AuthDynamicReportType { Id = 2, Name = "Urbanism", ResourceName = "Urbanism", ParentId = null },
                new AuthDynamicReportType { Id = 3, Name = "Autorizatie de functionare", ResourceName = "AutorizatieFunctionare", ParentId = null },
                new AuthDynamicReportType { Id = 4, Name = "Contract", ResourceName = "Contract", ParentId = 1 },
                new AuthDynamicReportType { Id = 5, Name = "Cerere certificat urbanism", ResourceName = "CerereCertificatUrbanism", ParentId = 2 },
                new AuthDynamicReportType { Id = 6, Name = "Certificat urbanism", ResourceName = "CertificatUrbanism", ParentId = 2 },
                new AuthDynamicReportType { Id = 7, Name = "Cerere autorizatie de constructie", ResourceName = "CerereAutorizatieDeConstructie", ParentId = 2 },
                new AuthDynamicReportType { Id = 8, Name = "Autorizatie de constructie", ResourceName = "AutorizatieDeConstructie", ParentId = 2 },
                new AuthDynamicReportType { Id = 9, Name = "Prelungire certificat urbanism", ResourceName = "PrelungireCertificatUrbanism", ParentId = 2 },
                new AuthDynamicReportType { Id = 10, Name = "Prelungire autorizatie constructie", ResourceName = "PrelungireAutorizatieConstructie", ParentId = 2 },
                new AuthDynamicReportType { Id = 11, Name = "Instiintare incepere lucrari primaria municipiului", ResourceName = "InstiintareIncepereLucrariPrimariaMunicipiului", ParentId = 2 },
                new AuthDynamicReportType { Id = 12, Name = "Instiintare incepere lucrari catre inspectoratul in constructii", ResourceName = "InstiintareIncepereLucrariCatreInspectoratulInConstructii", ParentId = 2 },
                new AuthDynamicReportType { Id = 13, Name = "Instiintare incheiere lucrari primaria municipiului", ResourceName = "InstiintareIncheiereLucrariPrimariaMunicipiului", ParentId = 2 },
                new AuthDynamicReportType { Id = 14, Name = "Instiintare incheiere lucrari catre inspectoratul in constructii", ResourceName = "InstiintareIncheiereLucrariCatreInspectoratulInConstructii", ParentId = 2 },
                new AuthDynamicReportType { Id = 15, Name = "Certificat de notare", ResourceName = "CertificatDeNotare", ParentId = 2 },
                new AuthDynamicReportType { Id = 16, Name = "Panou identificare", ResourceName = "PanouIdentificare", ParentId = 2 },
                new AuthDynamicReportType { Id = 17, Name = "Cerere acord de functionare", ResourceName = "CerereAcordDeFunctionare", ParentId = 3 },
                new AuthDynamicReportType { Id = 18, Name = "Cerere autorizatie de functionare", ResourceName = "CerereAutorizatieDeFunctionare", ParentId = 3 },
                new AuthDynamicReportType { Id = 19, Name = "Cerere acord sau autorizatie temporare", ResourceName = "CerereAcordSauAutorizatieTemporare", ParentId = 3 },
                new AuthDynamicReportType { Id = 20, Name = "Acord de functionare", ResourceName = "AcordDeFunctionare", ParentId = 3 },
                new AuthDynamicReportType { Id = 21, Name = "Autorizatie de functionare", ResourceName = "AutorizatieDeFunctionare", ParentId = 3 },
                new AuthDynamicReportType { Id = 22, Name = "Acord sau autorizatie temporare", ResourceName = "AcordSauAutorizatieTemporare", ParentId = 3 },
                new AuthDynamicReportType { Id = 23, Name = "Prelungire acord de functionare", ResourceName = "PrelungireAcordDeFunctionare", ParentId = 3 },
                new AuthDynamicReportType { Id = 24, Name = "Prelungire autorizatie de functionare", ResourceName = "PrelungireAutorizatieDeFunctionare", ParentId = 3 },
                new AuthDynamicReportType { Id = 25, Name = "Fisa valabilitate acord functionare", ResourceName = "FisaValabilitateAcordFunctionare", ParentId = 3 },
                new AuthDynamicReportType { Id = 26, Name = "Negatie", ResourceName = "Negatie", ParentId = 3 },
                new AuthDynamicReportType { Id = 27, Name = "Ticketing", ResourceName = "Ticketing", ParentId = null },
                new AuthDynamicReportType { Id = 28, Name = "Ticket", ResourceName = "Ticket", ParentId = 27 },
                new AuthDynamicReportType { Id = 29, Name = "Cerere prelungire acord de functionare", ResourceName = "CererePrelungireAcordDeFunctionare", ParentId = 3 },
                new AuthDynamicReportType { Id = 30, Name = "Cerere prelungire autorizatie de functionare", ResourceName = "CererePrelungireAutorizatieDeFunctionare", ParentId = 3 },
                new AuthDynamicReportType { Id = 31, Name = "Autorizatii transport tonaj mare", ResourceName = "AutorizatiiTransportTonajMare", ParentId = null },
                new AuthDynamicReportType { Id = 32, Name = "Autorizatie liber acces", ResourceName = "AutorizatieLiberAcces", ParentId = 31 },
                new AuthDynamicReportType { Id = 33, Name = "Coduri QR", ResourceName = "CoduriQR", ParentId = null },
                new AuthDynamicReportType { Id = 34, Name = "Coduri QR obiecte patrimoniu", ResourceName = "CoduriQRObiectePatrimoniu", ParentId = 33 },
                new AuthDynamicReportType { Id = 35, Name = "Rapoarte Q&A", ResourceName = "RapoarteQ&A", ParentId = null },
                new AuthDynamicReportType { Id = 36, Name = "Rezultate test candidat", ResourceName = "RezultateTestCandidat", ParentId = 35 },
                new AuthDynamicReportType { Id = 37, Name = "Cerere Aprobare PUZ", ResourceName = "CerereAprobarePUZ", ParentId = 2 },
                new AuthDynamicReportType { Id = 38, Name = "Cerere Aprobare PUD", ResourceName = "CerereAprobarePUD", ParentId = 2 },
                new AuthDynamicReportType { Id = 39, Name = "Cerere Informare PUZ", ResourceName = "CerereInformarePUZ", ParentId = 2 },
                new AuthDynamicReportType { Id = 40, Name = "Cerere Informare PUD", ResourceName = "CerereInformarePUD", ParentId = 2 },
                new AuthDynamicReportType { Id = 41, Name = "Cerere Prelungire CU", ResourceName = "CererePrelungireCU", ParentId = 2 },
                new AuthDynamicReportType { Id = 42, Name = "Cerere Prelungire AC", ResourceName = "CererePrelungireAC", ParentId = 2 },
                new AuthDynamicReportType { Id = 43, Name = "Cerere Anunt Incepere Lucrari", ResourceName = "CerereAnuntIncepereLucrari", ParentId = 2 },
                new AuthDynamicReportType { Id = 44, Name = "Cerere Panou Investitie", ResourceName = "CererePanouInvestitie", ParentId = 2 },
                new AuthDynamicReportType { Id = 45, Name = "Raport zilnic", ResourceName = "RaportZilnic", ParentId = 35 },
                new AuthDynamicReportType { Id = 46, Name = "Raport saptamanal", ResourceName = "RaportSaptamanal", ParentId = 35 },
                new AuthDynamicReportType { Id = 47, Name = "Documente gestiune", ResourceName = "DocumenteGestiune", ParentId = null },
                new AuthDynamicReportType { Id = 48, Name = "Gestiune - Notă intrare recepție depozit", ResourceName = "RaportNIRDepozit", ParentId = 47 },
                new AuthDynamicReportType { Id = 49, Name = "Gestiune - Notă intrare recepție magazin", ResourceName = "RaportNIRMagazin", ParentId = 47 },
                new AuthDynamicReportType { Id = 50, Name = "Gestiune - Factură/contract", ResourceName = "RaportFacturaContracte", ParentId = 47 },
                new AuthDynamicReportType { Id = 51, Name = "Gestiune - Bon consum", ResourceName = "RaportBonuriConsum", ParentId = 47 },
                new AuthDynamicReportType { Id = 52, Name = "Gestiune - Bon transfer", ResourceName = "RaportBonuriTransfer", ParentId = 47 },
                new AuthDynamicReportType { Id = 53, Name = "Gestiune - Aviz", ResourceName = "RaportAviz", ParentId = 47 },
                new AuthDynamicReportType { Id = 54, Name = "Gestiune - Garanție", ResourceName = "RaportGarantie", ParentId = 47 },
                new AuthDynamicReportType { Id = 55, Name = "Rapoarte registratura", ResourceName = "RapoarteRegistratura", ParentId = null },
                new AuthDynamicReportType { Id = 56, Name = "Registratura - Raport lunar", ResourceName = "RaportLunar", ParentId = 55 },
                new AuthDynamicReportType { Id = 57, Name = "Incident", ResourceName = "Incident", ParentId = null },
                new AuthDynamicReportType { Id = 58, Name = "Incident - Fisa incident", ResourceName = "FisaIncident", ParentId = 57 },
                new AuthDynamicReportType { Id = 59, Name = "Incident - Proces verbal", ResourceName = "ProcesVerbal", ParentId = 57 },
                new AuthDynamicReportType { Id = 60, Name = "Juridic", ResourceName = "Juridic", ParentId = null },
                new AuthDynamicReportType { Id = 61, Name = "Dosar - Juridic", ResourceName = "DosarJuridic", ParentId = 60 },
                new AuthDynamicReportType { Id = 62, Name = "Hotarari", ResourceName = "Hotarari", ParentId = null },
                new AuthDynamicReportType { Id = 63, Name = "Hotarari - Avize", ResourceName = "HotarariAvize", ParentId = 62 },
                new AuthDynamicReportType { Id = 64, Name = "Hotarari - Proiecte", ResourceName = "HotarariProiecte", ParentId = 62 },
                new AuthDynamicReportType { Id = 65, Name = "Hotarari - Hotarari", ResourceName = "HotarariHotarari", ParentId = 62 },
                new AuthDynamicReportType { Id = 66, Name = "Raport jurnal casa/banca", ResourceName = "RaportJurnalCasaBanca", ParentId = 47 },
                new AuthDynamicReportType { Id = 67, Name = "Register", ResourceName = "Register", ParentId = null },
                new AuthDynamicReportType { Id = 68, Name = "Handover report receipt", ResourceName = "HandoverReportReceipt", ParentId = 67 },
                new AuthDynamicReportType { Id = 69, Name = "Register report", ResourceName = "RegisterReport", ParentId = 67 },
                new AuthDynamicReportType { Id = 70, Name = "Expired document", ResourceName = "ExpiredDocument", ParentId = 67 },
                new AuthDynamicReportType { Id = 71, Name = "Document info", ResourceName = "DocumentInfo", ParentId = 67 },
                new AuthDynamicReportType { Id = 72, Name = "Human resources", ResourceName = "HumanResources", ParentId = null },
                new AuthDynamicReportType { Id = 73, Name = "Time off report", ResourceName = "TimeOffReport", ParentId = 72 },
                new AuthDynamicReportType { Id = 74, Name = "Time off list", ResourceName = "TimeOffList", ParentId = 72 },
                new AuthDynamicReportType { Id = 75, Name = "PublicInformation", ResourceName = "PublicInformation", ParentId = null },
                new AuthDynamicReportType { Id = 76, Name = "Project decisions", ResourceName = "ProjectDecisions", ParentId = 75 },
                new AuthDynamicReportType { Id = 77, Name = "Offer", ResourceName = "Offer", ParentId = null },
                new AuthDynamicReportType { Id = 78, Name = "Salaries", ResourceName = "Salaries", ParentId = null },
                new AuthDynamicReportType { Id = 79, Name = "Payroll report", ResourceName = "PayrollReport", ParentId = 78 },
                new AuthDynamicReportType { Id = 80, Name = "Income statement report", ResourceName= "IncomeStatementReport", ParentId = 72 },
                new AuthDynamicReportType { Id = 81, Name = "Sick leave statment report", ResourceName = "SickLeaveStatmentReport", ParentId = 72 },
                new AuthDynamicReportType { Id = 82, Name = "Work contract report", ResourceName = "WorkContractReport", ParentId = 72 },
                new AuthDynamicReportType { Id = 83, Name = "Contract Termination Report", ResourceName = "ContractTerminationReport", ParentId = 72 },
                new AuthDynamicReportType { Id = 84, Name = "Seniority Statement Report", ResourceName = "SeniorityStatementReport", ParentId = 72 },
                new AuthDynamicReportType { Id = 85, Name = "Additional Act Report", ResourceName = "AdditionalActReport", ParentId = 72 },
                new AuthDynamicReportType { Id = 86, Name = "WorkContract History Report", ResourceName = "WorkContractHistoryReport", ParentId = 72 },
                new AuthDynamicReportType { Id = 87, Name = "PayslipReport", ResourceName = "PayslipReport", ParentId = 72 },
                new AuthDynamicReportType { Id = 88, Name = "AdvancePaymentReport", ResourceName = "AdvancePaymentReport", ParentId = 72 },
                new AuthDynamicReportType { Id = 89, Name = "Gestiune - chitanță", ResourceName = "RaportChitanta", ParentId = 47 },
                new AuthDynamicReportType { Id = 90, Name = "Pontaj", ResourceName = "TimesheetReport", ParentId = 72 },
                new AuthDynamicReportType { Id = 91, Name = "EquipmentReceptionReport", ResourceName = "EquipmentReceptionReport", ParentId = 72 },
                new AuthDynamicReportType { Id = 92, Name = "PermanentCompensationsCentralizerReport", ResourceName = "PermanentCompensationsCentralizerReport", ParentId = 72 },
                new AuthDynamicReportType { Id = 93, Name = "PermanentCompensationsReport", ResourceName = "PermanentCompensationsReport", ParentId = 72 },
                new AuthDynamicReportType { Id = 94, Name = "GarnishmentsCentralizerReport", ResourceName = "GarnishmentsCentralizerReport", ParentId = 72 },
                new AuthDynamicReportType { Id = 95, Name = "GarnishmentsReport", ResourceName = "GarnishmentsReport", ParentId = 72 },
                new AuthDynamicReportType { Id = 96, Name = "Sporuri", ResourceName = "CompensationsSubreport", ParentId = 72 },
                new AuthDynamicReportType { Id = 97, Name = "Estimates", ResourceName = "Estimates", ParentId = null },
                new AuthDynamicReportType { Id = 98, Name = "Estimate report", ResourceName = "EstimateReport", ParentId = 97 },
                new AuthDynamicReportType { Id = 99, Name = "Estimate list report", ResourceName = "EstimateListReport", ParentId = 97 },
                new AuthDynamicReportType { Id = 100, Name = "StatisticResearchRaport", ResourceName = "StatisticResearchRaport", ParentId = 72 },
				new AuthDynamicReportType { Id = 101, Name = "Ticketing", ResourceName = "Ticketing", ParentId = null },
				new AuthDynamicReportType { Id = 102, Name = "TicketingEstimatesReport", ResourceName = "TicketingEstimatesReport", ParentId = 101 },
                new AuthDynamicReportType { Id = 103, Name = "LightingDevices", ResourceName = "LightingDevices", ParentId = null },
                new AuthDynamicReportType { Id = 104, Name = "LightingDeviceReport", ResourceName = "LightingDeviceReport", ParentId = 103 },
                new AuthDynamicReportType { Id = 105, Name = "AirQualitySensors", ResourceName = "AirQualitySensors", ParentId = null },
                new AuthDynamicReportType { Id = 106, Name = "AirQualitySensorsReport", ResourceName = "AirQualitySensorsReport", ParentId = 105 },
                new AuthDynamicReportType { Id = 107, Name = "OrdersReport", ResourceName = "OrdersReport", ParentId = null },
                new AuthDynamicReportType { Id = 108, Name = "TraceabilityReport", ResourceName = "TraceabilityReport", ParentId = null },
            };
            // One save for all rows; on SQL Server the On handler finds a report type as the first
            // Added entry and enables IDENTITY_INSERT for that table for the whole batch.
            db.AuthDynamicReportTypes.AddRange(data);
            db.Instance.SaveChanges();
        }

    }
}
