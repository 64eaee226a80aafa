/*
 * Entity classes whose scalar properties hold column values and foreign-key ids, and whose virtual
 * navigation properties link related entities in both directions, such as AuthModule to its
 * AuthModuleTranslation rows and back. Collection navigations start as empty lists, so a newly
 * built entity can take children without null checks. On a queried entity, however, an empty list
 * can also mean the relation was not loaded. Five classes add a constructor that copies a DTO from
 * TalviLix.Models.User into a new entity, and most of them turn null strings into empty strings.
 * Apart from those constructors, the classes hold no logic.
 */
using EntityFrameworkCore.EncryptColumn.Attribute;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using OpenIddict.Abstractions;
using OpenIddict.EntityFrameworkCore.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Security.Cryptography;
using System.Text.Json;
using TalviLix.Models.ContextGeneral;
using TalviLix.Models.User;
using System.ComponentModel.DataAnnotations;
using MongoDB.Driver;
using MongoDB.Driver.Core.Operations;

namespace TalviLix.Models.ContextGeneral
{
    /// <summary>
    /// Holds one row per recorded change or operation. The class sets no defaults, so CreatedAt
    /// stays DateTime.MinValue and every string stays null unless the writer fills it.
    /// </summary>
    public class AuthAuditLog
    {
        /// <summary>
        /// Cheie primară a înregistrării de log de audit (generată automat).
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Momentul scrierii în log (UTC). Important pentru ordonare și investigații.
        /// </summary>
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// Tipul entității modificate (ex: "User", "Address", "UserModule"). Este Required.
        /// </summary>
        public string EntityType { get; set; }

        /// <summary>
        /// Identificatorul entității modificate (ex: "1142", "421", "Journal.1142").
        /// Nu este Required la nivel de DB (poate exista scenariu non-entitate), dar în practică îl setezi mereu.
        /// </summary>
        public string EntityId { get; set; }

        /// <summary>
        /// Acțiunea: Create / Update / SoftDelete / Purge / Restore (este Required).
        /// </summary>
        public string Action { get; set; }

        /// <summary>
        /// UnitId-ul entității modificate (diferit de UnitId-ul contextului).
        /// Util pentru situații cross-unit: compania 1142 modifică adrese ale unității tale 1.
        /// Câmp INT?: poate rămâne null pentru loguri “sistem” care nu țin de un UnitId.
        /// </summary>
        public int? EntityUnitId { get; set; }

        /// <summary>
        /// UserId din token (identitatea efectivă care a făcut operația).
        /// </summary>
        public int? UserId { get; set; }

        /// <summary>
        /// UnitId-ul contextului în care se derulează requestul (unitatea “între ce unitați/unități se desfășoară operațiunile”).
        /// Acesta contează pentru receptor (ex: UnitId=1) și pentru filtrarea după unitate.
        /// </summary>
        public int? UnitId { get; set; }

        /// <summary>
        /// Aplicația care a generat modificarea (ex: "Authenticator", "API-1", "Journal", "ReportingDashboardJournal").
        /// </summary>
        public string SourceApp { get; set; }

        /// <summary>
        /// Canal/trigger (ex: "HTTP", "JOB", "MANUAL").
        /// </summary>
        public string SourceChannel { get; set; }

        /// <summary>
        /// IP-ul requestului (din X-Forwarded-For / RemoteIpAddress).
        /// </summary>
        public string IpAddress { get; set; }

        /// <summary>
        /// User-Agent (pentru tracking mobil: Rider).
        /// </summary>
        public string UserAgent { get; set; }

        /// <summary>
        /// Corelare request ↔ loguri (poate fi Request-Id sau X-Correlation-Id).
        /// </summary>
        public string CorrelationId { get; set; }

        /// <summary>
        /// Metoda HTTP (GET/POST/PUT/DELETE).
        /// </summary>
        public string RequestMethod { get; set; }

        /// <summary>
        /// PathString al endpoint-ului (ex: "/gw/mobile/...").
        /// </summary>
        public string RequestPath { get; set; }

        /// <summary>
        /// Descriere a operației (ex: “Insert User”, “CompleteQuotaPayment(8963786,123)”, “Delete address for client - 142”).
        /// </summary>
        public string Reason { get; set; }

        /// <summary>
        /// Context relațional pentru arbore (ex: "User.1142/Unit.1|Journal.1142") sau ce folosești pentru relații.
        /// </summary>
        public string Parents { get; set; }

        /// <summary>
        /// Lista coloanelor modificate (ex: "FirstName,LastName,UpdatedAt").
        /// </summary>
        public string ChangedColumns { get; set; }

        /// <summary>
        /// JSON cu valorile vechi (null-safe; poate fi null pentru create-uri simple).
        /// </summary>
        public string OldValues { get; set; }

        /// <summary>
        /// JSON cu valorile noi (null-safe; poate fi null pentru delete simplu).
        /// </summary>
        public string NewValues { get; set; }
    }

    /// <summary>
    /// AddressId is optional, so Address is null for banks without a stored address. The three
    /// collections list the bank accounts, companies and unit details that reference this bank.
    /// </summary>
    public class AuthBank
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Swiftcode { get; set; }
        public int? AddressId { get; set; }
        public bool? IsTreasury { get; set; }
        public int? CountryCode { get; set; }
        public string Biccode { get; set; }
        public string ForExeBugName { get; set; }

        public virtual AuthAddress Address { get; set; }
        public virtual ICollection<AuthBankAccount> AuthBankAccounts { get; set; } = new List<AuthBankAccount>();
        public virtual ICollection<AuthCompany> AuthCompanies { get; set; } = new List<AuthCompany>();
        public virtual ICollection<AuthUnitDetail> AuthUnitDetails { get; set; } = new List<AuthUnitDetail>();
    }

    /// <summary>
    /// Groups unit-level AuthModule rows under a common base. AuthModule.BaseModuleId and
    /// AuthApiCredential.BaseModuleId point here, and names per language live in
    /// AuthBaseModulesTranslations.
    /// </summary>
    public class AuthBaseModule
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public virtual ICollection<AuthApiCredential> AuthApiCredentials { get; set; } = new List<AuthApiCredential>();
        public virtual ICollection<AuthBaseModulesTranslation> AuthBaseModulesTranslations { get; set; } = new List<AuthBaseModulesTranslation>();
        public virtual ICollection<AuthModule> AuthModules { get; set; } = new List<AuthModule>();
    }

    /// <summary>
    /// Both keys are nullable, so a translation row can exist with no module or no language
    /// attached, and readers matching by LanguageId must allow for null.
    /// </summary>
    public class AuthBaseModulesTranslation
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int? BaseModuleId { get; set; }
        public int? LanguageId { get; set; }

        public virtual AuthBaseModule BaseModule { get; set; }
        public virtual AuthLanguage Language { get; set; }
    }

    /// <summary>
    /// Holds the state of one pending password change for a user. The class has no expiry or retry
    /// logic, so any limit on Attempts or on the age of RequestDateTime has to be applied where the
    /// row is read.
    /// </summary>
    public class AuthChangePasswordPendingRequest
    {
        public int Id { get; set; }
        public int UserId { get; set; }
        public string Key { get; set; }
        public string Code { get; set; }
        public DateTime RequestDateTime { get; set; }
        public int Attempts { get; set; }

        public virtual AuthUser User { get; set; }
    }

    /// <summary>
    /// Every property, Id included, is nullable and there are no navigation properties, so an
    /// instance can hold a partial client record with no links.
    /// </summary>
    public class AuthClient
    {
        public int? Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool? IsCompany { get; set; }
        public int? CompanyId { get; set; }
        public int? PersonId { get; set; }
        public int? UnitId { get; set; }
        public DateTime? CreationDate { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public bool? IsUnit { get; set; }
        public bool? IsActive { get; set; }
    }
    /// <summary>
    /// Client entity linked to a company, a person, a unit and a language. Unlike AuthClient, its
    /// Id, UnitId and CreationDate are non-nullable.
    /// </summary>
    public class AuthClientsOld
    {
        public AuthClientsOld()
        {

        }

        /// <summary>
        /// Copies a ClientDTO and replaces nulls with defaults: Name and Description become empty
        /// strings, PaymentDays becomes 0, IsCompany false and LanguageId 1. For example, a DTO
        /// with only Id 5 and UnitId 2 set yields PaymentDays 0 and LanguageId 1. CreationDate,
        /// ModifiedDate and IsUnit are not copied, so CreationDate stays DateTime.MinValue until
        /// set.
        /// </summary>
        public AuthClientsOld(ClientDTO c)
        {
            Id = c.Id;
            Name = c.Name ?? "";
            Description = c.Description ?? "";
            PaymentDays = c.PaymentDays ?? 0;
            IsCompany = c.IsCompany ?? false;
            CompanyId = c.CompanyId;
            PersonId = c.PersonId;
            UnitId = c.UnitId;
            LanguageId = c.LanguageId ?? 1;
        }
    

        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int? PaymentDays { get; set; }
        public bool? IsCompany { get; set; }
        public int? CompanyId { get; set; }
        public int? PersonId { get; set; }
        
        public int UnitId { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? LanguageId { get; set; }
        public bool? IsUnit { get; set; }

        public virtual AuthCompany Company { get; set; }
        public virtual AuthLanguage Language { get; set; }
        public virtual AuthPerson Person { get; set; }
        public virtual AuthUnit Unit { get; set; }
       
    }

    public class AuthCommunDegreeRelationship
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// One VAT rate row for a company, linked to a CommonVatType and, through the optional VatexId,
    /// to a CommonVatexCode.
    /// </summary>
    public class AuthCompanyVatType
    {
        public int Id { get; set; }
        public int? UnitId { get; set; }
        public int CompanyId { get; set; }
        public decimal Rate { get; set; }
        public bool IsDefault { get; set; }
        public int VatTypeId { get; set; }
        public string ExemptionReason { get; set; }
        public int? VatexId { get; set; }

        public virtual AuthCompany Company { get; set; }
        public virtual AuthUnit Unit { get; set; }
        public virtual CommonVatType VatType { get; set; }
        public virtual CommonVatexCode Vatex { get; set; }
    }

    /// <summary>
    /// ProviderCompany links to an AuthCompany. AssetId and TypeId are plain nullable ids with no
    /// navigation property in this class, so following them takes separate lookups.
    /// </summary>
    public class AuthConsumable
    {
        public int Id { get; set; }
        public int UnitId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public int? ProviderCompanyId { get; set; }
        public string Features { get; set; }
        public int? Warranty { get; set; }
        public int? Validity { get; set; }
        public int? AverageUsageDuration { get; set; }
        public double? EstimatedCost { get; set; }
        public int? MinimumStock { get; set; }
        public int? AssetId { get; set; }
        public int? TypeId { get; set; }

        public virtual AuthCompany ProviderCompany { get; set; }
        public virtual AuthUnit Unit { get; set; }
    }

    public class AuthCurrency
    {
        public int Id { get; set; }
        public string NativeName { get; set; }
        public string Country { get; set; }

        public virtual ICollection<AuthBankAccount> AuthBankAccounts { get; set; } = new List<AuthBankAccount>();
    }


    public class AuthDepartment
    {
        public AuthDepartment()
        {

        }

        /// <summary>
        /// Copies a DepartmentDTO. Name, Code and EmailAddress turn null into empty strings, while
        /// UnitId and ParentId keep null. ParentId has no navigation property, so walking a
        /// department hierarchy means looking parents up by id.
        /// </summary>
        public AuthDepartment(DepartmentDTO a)
        {
            Id = a.Id;
            UnitId = a.UnitId;
            Name = a.Name ?? "";
            Code = a.Code ?? "";
            EmailAddress = a.EmailAddress ?? "";
            ParentId = a.ParentId;
        }

        public int Id { get; set; }
        public int? UnitId { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public string EmailAddress { get; set; }
        public int? ParentId { get; set; }

        public virtual AuthUnit Unit { get; set; }
        public virtual ICollection<AuthUserDepartment> AuthUserDepartments { get; set; } = new List<AuthUserDepartment>();
        public virtual ICollection<AuthUser> AuthUsers { get; set; } = new List<AuthUser>();
    }

   

    /// <summary>
    /// LayoutData holds the saved layout as raw bytes. UnitId is optional, so a report may belong
    /// to no unit, while TypeId is required and names an AuthDynamicReportType.
    /// </summary>
    public class AuthDynamicReport
    {
        public int Id { get; set; }
        public int? UnitId { get; set; }
        public int TypeId { get; set; }
        public string ReportName { get; set; }
        public byte[] LayoutData { get; set; }

        public virtual AuthDynamicReportType Type { get; set; }
        public virtual AuthUnit Unit { get; set; }
    }

    /// <summary>
    /// Report types form a tree through ParentId. A type with ParentId null is a root, and a type 5
    /// whose ParentId is 2 appears in InverseParent of type 2, which lists that type's children.
    /// </summary>
    public class AuthDynamicReportType
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string ResourceName { get; set; }
        public int? ParentId { get; set; }

        public virtual AuthDynamicReportType Parent { get; set; }
        public virtual ICollection<AuthDynamicReportTypeTranslation> AuthDynamicReportTypeTranslations { get; set; } = new List<AuthDynamicReportTypeTranslation>();
        public virtual ICollection<AuthDynamicReport> AuthDynamicReports { get; set; } = new List<AuthDynamicReport>();
        public virtual ICollection<AuthDynamicReportType> InverseParent { get; set; } = new List<AuthDynamicReportType>();
    }

    /// <summary>
    /// Both ids are required, so each translation names exactly one language and one report type.
    /// </summary>
    public class AuthDynamicReportTypeTranslation
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int LanguageId { get; set; }
        public int DynamicReportTypeId { get; set; }

        public virtual AuthDynamicReportType DynamicReportType { get; set; }
        public virtual AuthLanguage Language { get; set; }
    }

    /// <summary>
    /// Desc: Reprezinta rootul de credentiale Firebase Service Account pentru unitate
    /// </summary>
    public class AuthFcmServiceAccountCredential
    {
        public int Id { get; set; }
        /// <summary>
        /// UnitId is a string here, unlike the int unit keys elsewhere, and there is no AuthUnit
        /// navigation, so matching a row to a unit needs a conversion. default! only silences
        /// nullable warnings; the value is still null until set.
        /// </summary>
        public string UnitId { get; set; } = default!;
        public string ProjectId { get; set; } = default!;
        /// <summary>
        /// continutul complet al fisierului Service Account JSON (criptat la nivel de coloana) 
        /// </summary>
        [EncryptColumn]
        public string CredentialsCiphertext { get; set; } = default!;
        /// <summary>
        /// Daca CredentialsCiphertext este protejat la nivel de aplicatie
        /// </summary>
        public bool CredentialsIsProtected { get; set; } = false;
        /// <summary>
        /// ID-ul cheii de semnarea (private_key_id)
        /// </summary>
        public string KeyId { get; set; }
        public string DefaultLanguage { get; set; }
        public string Environment { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// CreatedAt and UpdatedAt are nullable and not set by this class, so they stay null unless
        /// the writer fills them.
        /// </summary>
        public DateTime? CreatedAt { get; set; }
        public DateTime? UpdatedAt { get; set; }
        /// <summary>
        /// numele userului care administreaza acest root.
        /// </summary>
        public string UpdatedBy { get; set; }
    }
    public class AuthGender
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public virtual ICollection<AuthPerson> AuthPeople { get; set; } = new List<AuthPerson>();
    }

    public class AuthGroup
    {
        public AuthGroup()
        {

        }

        /// <summary>
        /// Copies a GroupDTO. A null UnitId becomes 0 and a null Name becomes an empty string, so a
        /// DTO with both null gives UnitId 0 and an empty Name.
        /// </summary>
        public AuthGroup(GroupDTO g)
        {
            Id = g.Id;
            UnitId = g.UnitId??0;
            Name = g.Name ?? "";
        }

        public int Id { get; set; }
        public int UnitId { get; set; }
        public string Name { get; set; }

        public virtual AuthUnit Unit { get; set; }
        public virtual ICollection<AuthUserGroup> AuthUserGroups { get; set; } = new List<AuthUserGroup>();
    }
    public class AuthInventory
    {
        public int Id { get; set; }
        public int? UnitId { get; set; }
        public string Name { get; set; }
        public int? TypeId { get; set; }
        public DateTime? CreatedDate { get; set; }

        public virtual AuthInventoryType Type { get; set; }
        public virtual AuthUnit Unit { get; set; }
        public virtual ICollection<AuthInventoryAdministrator> AuthInventoryAdministrators { get; set; } = new List<AuthInventoryAdministrator>();
    }

    /// <summary>
    /// Links a person to an inventory over a date range. StartDate and EndDate are nullable
    /// DateOnly values, so either end of the range may be open.
    /// </summary>
    public class AuthInventoryAdministrator
    {
        public int Id { get; set; }
        public int? UnitId { get; set; }
        public int? PersonId { get; set; }
        public int? InventoryId { get; set; }
        public DateOnly? StartDate { get; set; }
        public DateOnly? EndDate { get; set; }

        public virtual AuthInventory Inventory { get; set; }
        public virtual AuthPerson Person { get; set; }
        public virtual AuthUnit Unit { get; set; }
    }

    public class AuthInventoryType
    {
        public int Id { get; set; }
        public int? UnitId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }

        public virtual AuthUnit Unit { get; set; }
        public virtual ICollection<AuthInventory> AuthInventories { get; set; } = new List<AuthInventory>();
    }

    /// <summary>
    /// CreatedAt is non-nullable and stays DateTime.MinValue unless set, while UpdatedAt stays
    /// null.
    /// </summary>
    public class AuthLandUseCategory
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public bool IsAgricultural { get; set; }
        public int DisplayOrder { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime? UpdatedAt { get; set; }
        public bool IsActive { get; set; }

        public virtual ICollection<AuthLand> AuthLands { get; set; } = new List<AuthLand>();
    }

    public class AuthLanguage
    {
        public int Id { get; set; }
        public string NativeName { get; set; }
        public bool? Active { get; set; }
        public string Code { get; set; }
        /// <summary>
        /// IsDefault is a nullable short, not a bool, so checks compare it to a number and must
        /// allow for null. Active is also nullable, while IsAccepted is not.
        /// </summary>
        public short? IsDefault { get; set; }
        public string FlagUrl { get; set; }
        public string Isoname { get; set; }
        public string Isocode { get; set; }
        public bool IsAccepted { get; set; }

        public virtual ICollection<AuthBaseModulesTranslation> AuthBaseModulesTranslations { get; set; } = new List<AuthBaseModulesTranslation>();
        public virtual ICollection<AuthClientsOld> AuthClientsOlds { get; set; } = new List<AuthClientsOld>();
        public virtual ICollection<AuthDynamicReportTypeTranslation> AuthDynamicReportTypeTranslations { get; set; } = new List<AuthDynamicReportTypeTranslation>();
        public virtual ICollection<AuthModuleTranslation> AuthModuleTranslations { get; set; } = new List<AuthModuleTranslation>();
        public virtual ICollection<AuthRazorEmailTemplate> AuthRazorEmailTemplates { get; set; } = new List<AuthRazorEmailTemplate>();
        public virtual ICollection<AuthUnit> AuthUnits { get; set; } = new List<AuthUnit>();
        public virtual ICollection<AuthUser> AuthUsers { get; set; } = new List<AuthUser>();
    }

    /// <summary>
    /// Stare login ban (cycle-based).
    /// </summary>
    public class AuthLoginAttempt
    {
        public int Id { get; set; }
        public int UserId { get; set; }          // adica un user nu va avea mai multe attemps in ban
        /// <summary>
        /// The class only stores Attempts and the next lockout length. It neither increments them
        /// nor sets LockedUntil.
        /// </summary>
        public int Attempts { get; set; }

        /// <summary>
        /// Null = fara cerere de ban. Non-null = ban activ pana la acel timp.
        /// Se foloseste ca indicator principal de ban activ.
        /// </summary>
        public DateTime? LockedUntil { get; set; }

        /// <summary>
        /// Durata banului care va fi aplicata la tentativa FALSETA URMATOARE
        /// (dupa ce LockedUntil expira).
        /// </summary>
        public int NextLockoutDurationMinutes { get; set; }
    }

    public class AuthMigrationDevice
    {
        public int Id { get; set; }
        public int UnitId { get; set; }            //Un device aparține unei instanțe
        public string DeviceId { get; set; }
        public string DeviceSecret { get; set; }       // legacy, va fi null
        /// <summary>
        /// Only a hash of the device secret is kept. The class has no hashing code, so the writer
        /// and the verifier must hash the same way for a check to match.
        /// </summary>
        public string DeviceSecretHash { get; set; }
        public DateTime CreatedAt { get; set; }
        public bool? IsActive { get; set; }

        public virtual AuthUnit Unit { get; set; }
        public virtual ICollection<AuthMigrationNonce> AuthMigrationNonces { get; set; } = new List<AuthMigrationNonce>();
        public virtual ICollection<AuthPasswordSetupToken> AuthPasswordSetupTokens { get; set; } = new List<AuthPasswordSetupToken>();
    }

    public class AuthMigrationNonce
    {
        public int Id { get; set; }
        public int DeviceId { get; set; }
        public string NonceHash { get; set; }
        public DateTime ExpiresAt { get; set; }
        /// <summary>
        /// Used is a nullable bool, so a check such as Used != true treats null as unused while
        /// Used == false does not. ExpiresAt is a plain DateTime, so writer and reader must use the
        /// same time basis.
        /// </summary>
        public bool? Used { get; set; }

        public virtual AuthMigrationDevice Device { get; set; }
    }

    public class AuthModule
    {
        public AuthModule()
        {

        }

        /// <summary>
        /// Copies a ModuleDTO. Name, Icon (taken from DashboardIcon) and Url turn null into empty
        /// strings. BaseModuleId keeps the DTO's BaseModule id only when it is above zero: a null
        /// BaseModule makes the lifted comparison false and gives null, Id 0 gives null, and Id 7
        /// gives 7.
        /// </summary>
        public AuthModule(ModuleDTO a)
        {
            Id = a.Id;
            UnitId = a.UnitId;
            Name = a.Name ?? "";
            Icon = a.DashboardIcon ?? "";
            Url = a.Url ?? "";
            BaseModuleId = a.BaseModule?.Id > 0 ? a.BaseModule.Id : (int?)null;
            WebOrderIndex = a.WebOrderIndex;
            MobileOrderIndex = a.MobileOrderIndex;
        }

        public int Id { get; set; }
        public int? UnitId { get; set; }
        public string Name { get; set; }
        public string Icon { get; set; }
        public string Url { get; set; }
        public int? BaseModuleId { get; set; }
        public int? WebOrderIndex { get; set; }
        public int? MobileOrderIndex { get; set; }

        public virtual AuthBaseModule BaseModule { get; set; }
        public virtual AuthUnit Unit { get; set; }
        public virtual ICollection<AuthModuleTranslation> AuthModuleTranslations { get; set; } = new List<AuthModuleTranslation>();
        public virtual ICollection<AuthModuleUrlTag> AuthModuleUrlTags { get; set; } = new List<AuthModuleUrlTag>();
        public virtual ICollection<AuthReportReportModule> AuthReportReportModules { get; set; } = new List<AuthReportReportModule>();
        public virtual ICollection<AuthUserModule> AuthUserModules { get; set; } = new List<AuthUserModule>();
    }

    public class AuthModuleTranslation
    {
        public AuthModuleTranslation()
        {

        }

        /// <summary>
        /// Copies a ModuleTranslationDTO without its Id, which stays 0, and without replacing
        /// nulls. Unlike the AuthModule constructor, Title or Description can therefore stay null.
        /// </summary>
        public AuthModuleTranslation(ModuleTranslationDTO moduleTranslationDTO)
        {
            ModuleId = moduleTranslationDTO.ModuleId;
            Title = moduleTranslationDTO.Title;
            Description = moduleTranslationDTO.Description;
            LanguageId = moduleTranslationDTO.LanguageId;
        }

        public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public int? ModuleId { get; set; }
        public int? LanguageId { get; set; }

        public virtual AuthLanguage Language { get; set; }
        public virtual AuthModule Module { get; set; }
    }

    /// <summary>
    /// A tag name and value stored per unit and module. UserId is optional, so User is null on rows
    /// not tied to a user.
    /// </summary>
    public class AuthModuleUrlTag
    {
        public int Id { get; set; }
        public int UnitId { get; set; }
        public int ModuleId { get; set; }
        public int? UserId { get; set; }
        public string TagName { get; set; }
        public string TagValue { get; set; }

        public virtual AuthModule Module { get; set; }
        public virtual AuthUnit Unit { get; set; }
        public virtual AuthUser User { get; set; }
    }

}
