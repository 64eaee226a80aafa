/*
 * Builds transport objects for a unit, its company, modules, VAT settings and people from the Auth
 * and Common entity classes. Each constructor copies fields from one entity and swaps nulls for
 * defaults. It also wraps related entities or collections passed alongside it into child objects,
 * so a UnitDTO constructor fans out into CompanyDTO, ModuleDTO, DepartmentDTO and PositionDTO
 * construction. Module objects also fill in URL placeholders and pick a title and description for
 * one language id. Parameterless constructors leave every property at its default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TalviLix.Models.ContextGeneral;

namespace TalviLix.Models.User
{
    /// <summary>
    /// The constructors fill only Id through Language, plus UnitConfiguration in the configuration
    /// overload; UnitDetails, ConfirmStorageProviderChange, AzureStorage and Localities must be set
    /// by the caller.
    /// </summary>
    public class UnitDTO
    {
        public UnitDTO()
        {

        }

        /// <summary>
        /// When u is null every property keeps its default, so the lists stay null rather than
        /// empty. Otherwise each missing list argument becomes an empty list, and a missing company
        /// or language leaves that property null. Addresses only reach the output through
        /// CompanyDTO, so they are dropped when company is null.
        /// </summary>
        public UnitDTO(AuthUnit u, AuthCompany company = null, List<AuthAddress> addresses = null, List<AuthModule> modules = null, List<AuthDepartment> departments = null, List<AuthPosition> positions = null, AuthLanguage language = null)
        {
            if (u is not null)
            {
                this.Id = u.Id;
                this.Uniqueidentifier = u.Uniqueidentifier ?? "";
                // A null IsActive on the entity counts as active here, unlike CompanyDTO and
                // PersonDTO, which default to false.
                this.IsActive = u.IsActive ?? true;
                // Null maps to 0, so after this constructor CompanyId is never null even though
                // the property is nullable.
                this.CompanyId = u.CompanyId ?? 0;
                this.Company = company != null ? new CompanyDTO(company, addresses) : null;
                // Each module is built from its own AuthModuleTranslations navigation with no
                // language id. So ModuleTranslations keeps every language, Title and Description
                // are matched against a null language id, and no URL tags are applied.
                this.Modules = modules != null ? modules.Select(x => new ModuleDTO(x, x.AuthModuleTranslations)).ToList() : new List<ModuleDTO>();
                this.Departments = departments != null ? departments.Select(x => new DepartmentDTO(x)).ToList() : new List<DepartmentDTO>();
                this.Positions = positions != null ? positions.Select(x => new PositionDTO(x)).ToList() : new List<PositionDTO>();
                this.Language = language != null ? new LanguageDTO(language) : null;
            }
        }

        /// <summary>
        /// Overload for callers that have already built ModuleDTOs, for example with a language id
        /// and URL tags. The list is stored by reference, so later changes to it show through
        /// Modules.
        /// </summary>
        public UnitDTO(AuthUnit u, AuthCompany company, List<AuthAddress> addresses, List<ModuleDTO> modules, List<AuthDepartment> departments, List<AuthPosition> positions, AuthLanguage language)
        {
            if (u is not null)
            {
                this.Id = u.Id;
                this.Uniqueidentifier = u.Uniqueidentifier ?? "";
                this.IsActive = u.IsActive ?? true;
                this.CompanyId = u.CompanyId ?? 0;
                this.Company = company != null ? new CompanyDTO(company, addresses) : null;
                this.Modules = modules ?? new List<ModuleDTO>();
                this.Departments = departments?.Select(x => new DepartmentDTO(x)).ToList() ?? new List<DepartmentDTO>();
                this.Positions = positions?.Select(x => new PositionDTO(x)).ToList() ?? new List<PositionDTO>();
                this.Language = language != null ? new LanguageDTO(language) : null;
            }
        }

        /// <summary>
        /// Runs the entity-list constructor first, then always sets UnitConfiguration, even when u
        /// is null. A null configuration gives an empty UnitConfigurationDTO; the other
        /// constructors leave UnitConfiguration null.
        /// </summary>
        public UnitDTO(AuthUnitConfiguration configuration, AuthUnit u, AuthCompany company = null, List<AuthAddress> addresses = null, List<AuthModule> modules = null, List<AuthDepartment> departments = null, List<AuthPosition> positions = null, AuthLanguage language = null) : this(u, company, addresses, modules, departments, positions, language)
        {
            this.UnitConfiguration = configuration != null ? new UnitConfigurationDTO(configuration):new UnitConfigurationDTO();
        }

        public int Id { get; set; }
        public string Uniqueidentifier { get; set; }
        public bool IsActive { get; set; }
        public int? CompanyId { get; set; }
        public CompanyDTO Company { get; set; }
        public List<ModuleDTO> Modules { get; set; }
        public List<DepartmentDTO> Departments { get; set; }
        public List<PositionDTO> Positions { get; set; }
        public LanguageDTO Language { get; set; }
        public UnitConfigurationDTO UnitConfiguration { get; set; }
        public UnitDetailsDTO UnitDetails { get; set; }
        public bool ConfirmStorageProviderChange { get; set; }
        public UnitAzureStorageDTO AzureStorage { get; set; }
        public List<UnitLocalityDTO> Localities { get; set; }
    }

    public class UnitNameDTO
    {
        public int Id { get; set; }
        public int? CompanyId { get; set; }
        public string CompanyName { get; set; }

        /// <summary>
        /// Arguments are stored unchanged, with no null defaults.
        /// </summary>
        public UnitNameDTO(int id, int? companyId, string companyName)
        {
            Id = id;
            CompanyId = companyId;
            CompanyName = companyName;
        }
    }

    public class ModuleDTO
    {
        public ModuleDTO()
        {

        }

        /// <summary>
        /// Copies scalar fields only, so BaseModule, Title, Description and ModuleTranslations stay
        /// null. A null m leaves Name and Url null rather than empty.
        /// </summary>
        public ModuleDTO(AuthModule m)
        {
            if (m is not null)
            {
                this.Id = m.Id;
                this.UnitId = m.UnitId ?? 0;
                this.Name = m.Name ?? "";
                this.DashboardIcon = m.Icon ?? "";
                this.Url = m.Url ?? "";
                // Order indexes stay nullable; no default is substituted.
                this.WebOrderIndex = m.WebOrderIndex;
                this.MobileOrderIndex = m.MobileOrderIndex;
            }

        }

        /// <summary>
        /// Fills the same fields as the single-argument constructor. It then fills in URL
        /// placeholders, the base module, and a title and description for languageId. Passing
        /// languageId null keeps every translation in ModuleTranslations.
        /// </summary>
        public ModuleDTO(AuthModule m, ICollection<AuthModuleTranslation> moduleTranslations = null, int? languageId = null, ICollection<AuthModuleUrlTag> moduleUrlTags = null)
        {
            if (m is not null)
            {
                this.Id = m.Id;
                this.UnitId = m.UnitId ?? 0;
                this.Name = m.Name ?? "";
                this.DashboardIcon = m.Icon ?? "";
                this.Url = m.Url ?? "";
                this.WebOrderIndex = m.WebOrderIndex;
                this.MobileOrderIndex = m.MobileOrderIndex;
            }
               
            // Each tag with a non-blank name replaces every ordinal, case-sensitive occurrence of
            // its name in braces: Url "/app/{area}/list" with tag area="sales" becomes
            // "/app/sales/list". A null TagValue removes the placeholder. Tags run in collection
            // order, so a value that itself contains a later tag's placeholder is substituted
            // again.
            if(moduleUrlTags is not null && moduleUrlTags.Any())
            {
                foreach(var moduleUrlTag in moduleUrlTags)
                {
                    if (!string.IsNullOrWhiteSpace(moduleUrlTag.TagName))
                        Url = Url.Replace("{" + moduleUrlTag.TagName + "}", moduleUrlTag.TagValue ?? "");
                }
            }
            
            // The base module gets the same languageId, so its Translation follows the module's
            // language.
            this.BaseModule = m?.BaseModule != null ? new BaseModuleDTO(m.BaseModule, m.BaseModule.AuthBaseModulesTranslations, languageId) : null;
            var moduleTranslation = moduleTranslations?.FirstOrDefault(x => x.LanguageId == languageId);
            // Title is null, not empty, when no translation matches languageId.
            this.Title = moduleTranslation?.Title;
            if (!string.IsNullOrWhiteSpace(moduleTranslation?.Description))
                this.Description = moduleTranslation.Description;
            else
            {
                // Fallback when the module's own description is blank. It searches the
                // translations of every module sharing this base module and takes the first in the
                // same language whose module has UnitId 1 and the same BaseModuleId. This needs
                // BaseModule.AuthModules and each translation's Module loaded; if none matches,
                // Description ends up null.
                var defaultModuleTranslation = m?.BaseModule?.AuthModules.SelectMany(x => x.AuthModuleTranslations).FirstOrDefault(x => x.LanguageId == languageId && x.Module?.UnitId == 1 && x.Module?.BaseModuleId == m?.BaseModuleId);
                this.Description = defaultModuleTranslation?.Description;
            }
            // A null languageId keeps all translations; otherwise only that language's
            // translations are kept. Each is converted together with its Language navigation.
            this.ModuleTranslations = moduleTranslations != null ? moduleTranslations.Where(x => languageId == null || x.LanguageId == languageId).Select(x => new ModuleTranslationDTO(x, x.Language)).ToList() : new List<ModuleTranslationDTO>();
        }

        public int Id { get; set; }
        public int? UnitId { get; set; }
        public string Name { get; set; }
        public string DashboardIcon { get; set; }
        public string Url { get; set; }
        public BaseModuleDTO BaseModule { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public int? WebOrderIndex { get; set; }
        public int? MobileOrderIndex { get; set; }
        public List<ModuleTranslationDTO> ModuleTranslations { get;set; }
    }
    public class BaseModuleDTO
    {
        public BaseModuleDTO()
        {

        }

        /// <summary>
        /// Copies Id and Name only; Translation stays null.
        /// </summary>
        public BaseModuleDTO(AuthBaseModule bm)
        {
            if (bm is not null)
            {
                this.Id = bm.Id;
                this.Name = bm.Name ?? "";
            }
        }

        public BaseModuleDTO(AuthBaseModule bm, ICollection<AuthBaseModulesTranslation> baseModulesTranslations = null, int? languageId = null)
        {
            if (bm is not null)
            {
                this.Id = bm.Id;
                this.Name = bm.Name ?? "";
            }
            // Takes the translation name for languageId, then the base module's own name, then an
            // empty string, so Translation is never null. A matching translation with a null Name
            // also falls through to bm.Name.
            this.Translation = baseModulesTranslations?.FirstOrDefault(x => x.LanguageId == languageId)?.Name ?? bm?.Name ?? "";
        }
        public int Id { get; set; }
        public string Name { get; set; }
        public string Translation { get; set; }
    }
    public class BaseModuleTranslationDTO
    {
        public BaseModuleTranslationDTO()
        {

        }

        /// <summary>
        /// Expects a non-null translation, since it is read without a null check; fields are copied
        /// as-is with no defaults.
        /// </summary>
        public BaseModuleTranslationDTO(AuthBaseModulesTranslation baseModuleTranslation)
        {
            this.Id = baseModuleTranslation.Id;
            this.Name = baseModuleTranslation.Name;
            this.BaseModuleId = baseModuleTranslation.BaseModuleId;
            this.LanguageId = baseModuleTranslation.LanguageId;
        }

        /// <summary>
        /// Language stays null when no language entity is given.
        /// </summary>
        public BaseModuleTranslationDTO(AuthBaseModulesTranslation baseModuleTranslation, AuthLanguage language) : this(baseModuleTranslation)
        {
            if(language is not null)
            {
                this.Language = new LanguageDTO(language);
            }
        }
        public int Id { get; set; }
        public string Name { get; set; }
        public int? BaseModuleId { get; set; }
        public int? LanguageId { get; set; }
        public LanguageDTO Language { get; set; }
    }
    public class CompanyDTO
    {
        public CompanyDTO()
        {

        }

        /// <summary>
        /// Addresses come from the separate list argument, while VAT types come from the company's
        /// own AuthCompanyVatTypes navigation, which must be loaded for them to appear. BankId and
        /// ContactPerson are never set here.
        /// </summary>
        public CompanyDTO(AuthCompany c, List<AuthAddress> addresses = null)
        {
            if (c is not null)
            {
                this.Id = c.Id;
                this.UnitId = c.UnitId ?? 0;
                this.Name = c.Name ?? "";
                this.Cif = c.Cif ?? "";
                this.Website = c.Website ?? "";
                this.EmailAddress = c.EmailAddress ?? "";
                this.PhoneNumber = c.PhoneNumber ?? "";
                // SocialCapital defaults to 0, and IsActive and IsVATPayer default to false, so
                // these nullable properties are non-null whenever c is.
                this.SocialCapital = c.SocialCapital ?? 0;
                this.Nirc = c.Nirc;
                this.IsActive = c.IsActive ?? false;
                this.IsVATPayer = c.IsVatpayer ?? false;
                this.CompanyTypeId = c.CompanyTypeId;
                this.Addresses = addresses != null ? addresses.Select(x => new AddressDTO(x)).ToList() : new List<AddressDTO>();
                this.VatTypes = c.AuthCompanyVatTypes != null
                    ? c.AuthCompanyVatTypes.Select(x => new CompanyVatTypeDTO(x)).ToList()
                    : new List<CompanyVatTypeDTO>();
                
            }
        }

        public int Id { get; set; }
        public int? UnitId { get; set; }
        public string Name { get; set; }
        public string Cif { get; set; }
        public string Website { get; set; }
        public string EmailAddress { get; set; }
        public string PhoneNumber { get; set; }
        public int? BankId { get; set; }
        public decimal? SocialCapital { get; set; }
        public string Nirc { get; set; }
        public bool? IsActive { get; set; }
        public bool? IsVATPayer { get; set; }
        public int? CompanyTypeId { get; set; }
        public List<AddressDTO> Addresses { get; set; }
        public PersonDTO ContactPerson { get; set; }
        public List<CompanyVatTypeDTO> VatTypes { get; set; }
    }
    public class CompanyVatTypeDTO
    {
        public CompanyVatTypeDTO()
        {
        }

        public CompanyVatTypeDTO(AuthCompanyVatType v)
        {
            if (v is not null)
            {
                Id = v.Id;
                UnitId = v.UnitId;
                CompanyId = v.CompanyId;
                VatTypeId = v.VatTypeId;
                // VatTypeCode is null when the VatType navigation was not loaded.
                VatTypeCode = v.VatType?.Code;
                Rate = v.Rate;
                IsDefault = v.IsDefault;
                ExemptionReason = v.ExemptionReason;
                VatexId = v.VatexId;
            }
        }

        public int Id { get; set; }
        public int? UnitId { get; set; }
        public int CompanyId { get; set; }
        public int VatTypeId { get; set; }
        public string VatTypeCode { get; set; }
        public decimal Rate { get; set; }
        public bool IsDefault { get; set; }
        public string ExemptionReason { get; set; }
        public int? VatexId { get; set; }
         
    }

    public class VatexCodeDTO
    {
        public VatexCodeDTO()
        {
        }

        public VatexCodeDTO(CommonVatexCode v)
        {
            if (v is not null)
            {
                Id = v.Id;
                Code = v.Code;
                Name = v.Name;
            }
        }

        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }
    public class VatTypeDTO
    {
        public VatTypeDTO()
        {
        }

        public VatTypeDTO(CommonVatType v)
        {
            if (v is not null)
            {
                Id = v.Id;
                Code = v.Code;
                Name = v.Name;
                DefaultRate = v.DefaultRate;
                DefaultVatexId = v.DefaultVatexId;

                // VATEX codes are sorted by Id, so the list order does not depend on how the
                // navigation was loaded.
                VatexCodes = v.CommonVatexCodes != null
                    ? v.CommonVatexCodes.OrderBy(x => x.Id).Select(x => new VatexCodeDTO(x)).ToList()
                    : new List<VatexCodeDTO>();
            }
        }

        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public decimal DefaultRate { get; set; }
        public int? DefaultVatexId { get; set; }
        /// <summary>
        /// The initializer makes VatexCodes an empty list for the parameterless constructor and for
        /// a null v.
        /// </summary>
        public List<VatexCodeDTO> VatexCodes { get; set; } = [];
    }
    public class CompanyTypeDTO
    {
        public CompanyTypeDTO()
        {
        }

        /// <summary>
        /// Fields are copied unchanged; a null t leaves them at their defaults.
        /// </summary>
        public CompanyTypeDTO(CommonCompanyType t)
        {
            if (t is not null)
            {
                Id = t.Id;
                Cod = t.Cod;
                Denumire = t.Denumire;
                Grup = t.Grup;
            }
        }

        public int Id { get; set; }
        public string Cod { get; set; }
        public string Denumire { get; set; }
        public string Grup { get; set; }
    }
    public class CompanyContactPersonDTO
    {
        public CompanyContactPersonDTO()
        {
        }

        public CompanyContactPersonDTO(AuthCompanyContactPerson c)
        {
            if (c is not null)
            {
                Id = c.Id;
                UnitId = c.UnitId;
                CompanyId = c.CompanyId;
                // A single-argument call binds to PersonDTO(AuthPerson) rather than the overload
                // with optional addresses, so the person's Addresses is an empty list.
                Person = c.Person != null ? new PersonDTO(c.Person) : null;
            }
        }
        public int Id { get; set; }
        public int? UnitId { get; set; }
        public int? CompanyId { get; set; }
        public PersonDTO Person { get; set; }
    }
    public class PersonDTO
    {
        public int Id { get; set; }
        public int? UnitId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string PersonalIdentificationNumber { get; set; }
        public string EmailAddress { get; set; }
        public string PhoneNumber { get; set; }
        public bool? IsActive { get; set; }
        /// <summary>
        /// GenderId is not set by either constructor.
        /// </summary>
        public int? GenderId { get; set; }
        public List<AddressDTO> Addresses { get; set; }

        public PersonDTO()
        {

        }

        /// <summary>
        /// Addresses is always an empty list here; the two-argument constructor is the one that
        /// includes addresses.
        /// </summary>
        public PersonDTO(AuthPerson p)
        {
            if (p is not null)
            {
                this.Id = p.Id;
                this.UnitId = p.UnitId ?? 0;
                this.FirstName = p.FirstName ?? "";
                this.LastName = p.LastName ?? "";
                this.PersonalIdentificationNumber = p.PersonalIdentificationNumber ?? "";
                this.EmailAddress = p.EmailAddress ?? "";
                this.PhoneNumber = p.PhoneNumber ?? "";
                this.Addresses = new List<AddressDTO>();
                this.IsActive = p.IsActive ?? false;
            }
        }

        /// <summary>
        /// Same mapping as the one-parameter constructor, with addresses converted to AddressDTOs.
        /// The addresses argument must be passed explicitly, since a one-argument call resolves to
        /// the other constructor.
        /// </summary>
        public PersonDTO(AuthPerson p, List<AuthAddress> addresses = null)
        {
            if (p is not null)
            {
                this.Id = p.Id;
                this.UnitId = p.UnitId ?? 0;
                this.FirstName = p.FirstName ?? "";
                this.LastName = p.LastName ?? "";
                this.PersonalIdentificationNumber = p.PersonalIdentificationNumber ?? "";
                this.EmailAddress = p.EmailAddress ?? "";
                this.PhoneNumber = p.PhoneNumber ?? "";
                this.IsActive = p.IsActive ?? false;
                this.Addresses = addresses != null ? addresses.Select(x => new AddressDTO(x)).ToList() : new List<AddressDTO>();
            }
        }
    }
}
