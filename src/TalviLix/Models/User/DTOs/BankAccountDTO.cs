/*
 * Defines transfer types for bank accounts, banks, a generic tree-page envelope and budget
 * nomenclator, template, accounting-note, CPV and capitol-folosit records. Only BankAccountDTO,
 * BankDTO, BugetDTO and SectorBugetarDTO have constructors that map from entities. The other types
 * are property bags filled by whatever code creates them. The bank-account constructor builds its
 * nested bank and currency DTOs itself, and the bank constructor builds its address. Several
 * nomenclator node types carry ParentCode and HasChildren next to their own code, so a flat list
 * of them can describe a tree.
 */
using System;
using System.Collections.Generic;
using TalviLix.Models.ContextGeneral;

namespace TalviLix.Models.User.DTOs;

/// <summary>
/// Bank account.
/// </summary>
public class BankAccountDTO
{
    public int Id { get; set; }
    public int? UnitId { get; set; }
    /// <summary>
    /// The null! initializer only silences the nullable warning. A default-constructed instance
    /// still holds null here, even though the type is non-nullable.
    /// </summary>
    public string Iban { get; set; } = null!;
    public string Name { get; set; } = null!;
    public int? CompanyId { get; set; }
    public int? PersonId { get; set; }
    public string? CompanyDisplayName { get; set; }
    public int? CurrencyId { get; set; }
    public int? BankId { get; set; }
    /// <summary>
    /// Currency and Bank start as empty instances, so a default-constructed account never has null
    /// nested objects. The mapping constructor keeps this rule by using new() when the entity's
    /// navigation is null.
    /// </summary>
    public CurrencyDTO Currency { get; set; } = new();
    public BankDTO Bank { get; set; } = new();
    public BankAccountDTO()
    {
    }

    /// <summary>
    /// The constructor has no null check, so a null authBankAccount throws NullReferenceException
    /// on the first read.
    /// </summary>
    public BankAccountDTO(AuthBankAccount authBankAccount)
    {
        Id = authBankAccount.Id;
        UnitId = authBankAccount.UnitId;
        // The ! operators only suppress nullable warnings. A null Iban or Name on the entity is
        // still copied as null.
        Iban = authBankAccount.Iban!;
        Name = authBankAccount.Name!;
        CompanyId = authBankAccount.CompanyId;
        PersonId = authBankAccount.PersonId;
        CompanyDisplayName = authBankAccount.CompanyDisplayName;
        CurrencyId = authBankAccount.CurrencyId;
        BankId = authBankAccount.BankId;
        // A missing Bank or Currency becomes an empty DTO with Id 0. BankId and CurrencyId are
        // copied separately, so check those ids to tell whether the entity was linked.
        Bank = authBankAccount.Bank != null ? new BankDTO(authBankAccount.Bank) : new();
        Currency = authBankAccount.Currency != null ? new CurrencyDTO(authBankAccount.Currency) : new();
    }
}
/// <summary>
/// Bank record. After either constructor, Address holds an AddressDTO instance, either mapped from
/// the entity's address or an empty one.
/// </summary>
public class BankDTO
    {
        public int Id { get; set; }

        public string Name { get; set; } = null!;

        public string Swiftcode { get; set; } = null!;

        public bool? IsTreasury { get; set; }

        public int? CountryCode { get; set; }

        public string? BicCode { get; set; }

        public string? ForExeBugName { get; set; }

        /// <summary>
        /// The type name is fully qualified, so this refers to the ContextGeneral AddressDTO.
        /// </summary>
        public TalviLix.Models.ContextGeneral.AddressDTO Address { get; set; } = new();

        public BankDTO()
        {
        }

        /// <summary>
        /// The constructor has no null check, so a null authBank throws. A null Address on the
        /// entity gives an empty AddressDTO instead of null.
        /// </summary>
        public BankDTO(AuthBank authBank)
        {
            this.Id = authBank.Id;
            Name = authBank.Name;
            Swiftcode = authBank.Swiftcode;
            IsTreasury = authBank.IsTreasury;
            CountryCode = authBank.CountryCode;
            // The entity's Biccode property maps to BicCode here, with different casing.
            BicCode = authBank.Biccode;
            ForExeBugName = authBank.ForExeBugName;
            Address = authBank.Address != null ? new TalviLix.Models.ContextGeneral.AddressDTO(authBank.Address) : new();
        }
    }

/// <summary>
/// Generic page payload for tree-page endpoints.
/// </summary>
public class TreePageDTO<T>
{
    /// <summary>Total root count.</summary>
    public int TotalRoots { get; set; }

    /// <summary>This chunk's items.</summary>
    public List<T> Data { get; set; } = [];
}

// ---------------------------------------------------------------------------
// Nomenclator DTOs
// ---------------------------------------------------------------------------

/// <summary>Capitol bugetar (nomenclator).</summary>
public class BugetDTO
{
    public int Id { get; set; }
    /// <summary>
    /// Cod and Denumire default to empty strings, so a new instance never has them null.
    /// </summary>
    public string Cod { get; set; } = "";
    public string Denumire { get; set; } = "";
    public string? DenumireContExecutie { get; set; }
    public string? AnexaVenituri { get; set; }
    public string? AnexaCheltuieli { get; set; }
    /// <summary>
    /// The mapping constructor does not copy CodBlocat, so it stays false unless assigned after
    /// construction.
    /// </summary>
    public bool CodBlocat { get; set; }

    public BugetDTO() { }

    /// <summary>
    /// Copies the budget nomenclator entity field by field. It has no null check, so a null e
    /// throws.
    /// </summary>
    public BugetDTO(CommonNomenclatorBugete e)
    {
        Id = e.Id;
        Cod = e.Cod;
        Denumire = e.Denumire;
        DenumireContExecutie = e.DenumireContExecutie;
        AnexaVenituri = e.AnexaVenituri;
        AnexaCheltuieli = e.AnexaCheltuieli;
    }
}

/// <summary>Sector bugetar (nomenclator).</summary>
public class SectorBugetarDTO
{
    public int Id { get; set; }
    public string Cod { get; set; } = "";
    public string Denumire { get; set; } = "";
    public string? TextFormular { get; set; }
    /// <summary>
    /// Like BugetDTO.CodBlocat, this flag is not copied from the entity and starts false.
    /// </summary>
    public bool CodBlocat { get; set; }

    public SectorBugetarDTO() { }

    /// <summary>
    /// Copies Id, Cod, Denumire and TextFormular. A null e throws.
    /// </summary>
    public SectorBugetarDTO(CommonNomenclatorSectoareBugetare e)
    {
        Id = e.Id;
        Cod = e.Cod;
        Denumire = e.Denumire;
        TextFormular = e.TextFormular;
    }
}

/// <summary>Detail value of a funding source.</summary>
public class SursaFinantareDetaliuDTO
{
    /// <summary>
    /// Tip is never null on a new instance. The two account codes are optional.
    /// </summary>
    public string Tip { get; set; } = "";
    public string? ContPlata { get; set; }
    public string? ContIncasare { get; set; }
}

/// <summary>Sursă de finanțare (nomenclator) with its detail values.</summary>
public class SursaFinantareDTO
{
    public int Id { get; set; }
    public string Cod { get; set; } = "";
    public string Denumire { get; set; } = "";
    public bool CodBlocat { get; set; }
    public string? TextFormular { get; set; }
    public int? BugetId { get; set; }
    public string? BugetDenumire { get; set; }
    /// <summary>
    /// Starts as an empty list, so a source with no detail rows has an empty Detalii, not null.
    /// </summary>
    public List<SursaFinantareDetaliuDTO> Detalii { get; set; } = [];

    public SursaFinantareDTO() { }
}

/// <summary>Capitol (nomenclator).</summary>
public class CapitolDTO
{
    public int Id { get; set; }
    public string Capitol { get; set; } = "";
    public string Denumire { get; set; } = "";
    public string? Titluri { get; set; }
    public int TipCapitol { get; set; }
    public string? Tip { get; set; }
    public bool Venit { get; set; }
    public bool Cheltuiala { get; set; }
    public bool Excedent { get; set; }
    public short Nivel { get; set; }
    public bool Functionare { get; set; }
    public bool Dezvoltare { get; set; }
    public bool CapitolVirtual { get; set; }
    public bool CuDebit { get; set; }
    public short AnValabilDeLa { get; set; }
    /// <summary>
    /// AnValabilDeLa is non-nullable but AnValabilPanaLa is nullable. A row therefore always has a
    /// start year but may have no end year.
    /// </summary>
    public short? AnValabilPanaLa { get; set; }
    public string? ContMatricola { get; set; }
    public string? ContVenit { get; set; }
    /// <summary>
    /// SursaIds is nullable, so consumers must handle both null and an empty list.
    /// </summary>
    public List<int>? SursaIds { get; set; }
    public bool CodBlocat { get; set; }
    /// <summary>
    /// AreCopii and HasChildren are two separate flags, and neither is computed here. Each holds
    /// whatever the producer assigned.
    /// </summary>
    public bool AreCopii { get; set; }
    public string? ParentCode { get; set; }
    public bool HasChildren { get; set; }

    public CapitolDTO() { }
}

/// <summary>Lookup row pairing a capitol with a funding source.</summary>
public class CapitolSursaLookupDTO
{
    /// <summary>
    /// Key is a plain string set by the producer. This type does not build it from CapitolId and
    /// SursaFinantareId.
    /// </summary>
    public string Key { get; set; } = "";
    public int CapitolId { get; set; }
    public string Capitol { get; set; } = "";
    public string CapitolDenumire { get; set; } = "";
    public short AnValabilDeLa { get; set; }
    public short? AnValabilPanaLa { get; set; }
    public int SursaFinantareId { get; set; }
    public string Sursa { get; set; } = "";
    public string SursaDenumire { get; set; } = "";
}

/// <summary>Detalier categorii cheltuieli (nomenclator) node.</summary>
public class DetalierCheltuialaDTO
{
    public int Id { get; set; }
    public string Cod { get; set; } = "";
    public string Denumire { get; set; } = "";
    public string? CodParinte { get; set; }
    public short Nivel { get; set; }
    /// <summary>
    /// CodFormular is nullable but defaults to an empty string. A new instance holds "", and it
    /// becomes null only if null is assigned explicitly.
    /// </summary>
    public string? CodFormular { get; set; } = "";
    public short TipIndicator { get; set; }
    public string? CodMonitorizare { get; set; }
    /// <summary>
    /// Semn defaults to 1, not 0, on a new instance.
    /// </summary>
    public short Semn { get; set; } = 1;
    public bool Functionare { get; set; }
    public bool Dezvoltare { get; set; }
    public int Ordine { get; set; }
    public short AnValabilDeLa { get; set; }
    public short? AnValabilPanaLa { get; set; }
    public bool CodBlocat { get; set; }
    public string? ParentCode { get; set; }
    public bool HasChildren { get; set; }

    public DetalierCheltuialaDTO() { }
}

/// <summary>Parent item of a detalier categorii cheltuieli code.</summary>
public class DetaliereParinteDTO
{
    public short Nivel { get; set; }
    public string Cod { get; set; } = "";
    public string Denumire { get; set; } = "";

    public DetaliereParinteDTO() { }
}

/// <summary>Plan de conturi IP (nomenclator) node.</summary>
public class PlanContIpDTO
{
    public int Id { get; set; }
    public string Cont { get; set; } = "";
    public string Denumire { get; set; } = "";
    public bool CodSector { get; set; }
    public bool SursaFinantare { get; set; }
    public bool ClasifEc { get; set; }
    public bool MultiClasificare { get; set; }
    /// <summary>
    /// Tip and ClasifFct are non-nullable and default to "", while Clasa, Grupa and Sintetic may be
    /// null.
    /// </summary>
    public string Tip { get; set; } = "";
    public short AnValabilDeLa { get; set; }
    public short? AnValabilPanaLa { get; set; }
    public string? Clasa { get; set; }
    public string ClasifFct { get; set; } = "";
    public string? Grupa { get; set; }
    public string? Sintetic { get; set; }
    /// <summary>
    /// Nivel is nullable here, unlike the short Nivel of DetalierCheltuialaDTO.
    /// </summary>
    public short? Nivel { get; set; }
    public bool CodBlocat { get; set; }
    public string? ParentCode { get; set; }
    public bool HasChildren { get; set; }

    public PlanContIpDTO() { }
}

/// <summary>Selectable account: account code + denumire.</summary>
public class ContSelectabilDTO
{
    public string Cont { get; set; } = "";
    public string Denumire { get; set; } = "";

    public ContSelectabilDTO() { }
}

/// <summary>Budget template master.</summary>
public class SablonBugetDTO
{
    public int Id { get; set; }
    public string Denumire { get; set; } = "";
    public bool IsStandard { get; set; }
    /// <summary>
    /// UnitId is nullable, and nothing in this type links its value to IsStandard.
    /// </summary>
    public int? UnitId { get; set; }
    public DateOnly DataValabilDeLa { get; set; }
    /// <summary>
    /// DataValabilPanaLa is nullable, while DataValabilDeLa always holds a DateOnly; a new instance
    /// has DateOnly's default.
    /// </summary>
    public DateOnly? DataValabilPanaLa { get; set; }
    public bool CopyStandard { get; set; }

    public SablonBugetDTO() { }
}

/// <summary>Budget template row.</summary>
public class SablonRandDTO
{
    public int Id { get; set; }
    /// <summary>
    /// SablonId holds the Id of the template master that the row belongs to.
    /// </summary>
    public int SablonId { get; set; }
    public string? Cod { get; set; }
    public string Denumire { get; set; } = "";
    public string? Denumiri { get; set; }
    public string Tip { get; set; } = "";
    public int Ordine { get; set; }

    public SablonRandDTO() { }
}

/// <summary>Budget template formula term.</summary>
public class SablonFormulaDTO
{
    public int Id { get; set; }
    public int RandId { get; set; }
    public string? Capitol { get; set; }
    public int? RandReferitId { get; set; }
    /// <summary>
    /// As in DetalierCheltuialaDTO, Semn starts at 1 on a new instance.
    /// </summary>
    public short Semn { get; set; } = 1;

    public SablonFormulaDTO() { }
}

// ---------------------------------------------------------------------------
// Tip nota contabila lookup DTOs
// ---------------------------------------------------------------------------

/// <summary>Tip nota contabila (accounting note type).</summary>
public class TipNotaContabilaDTO
{
    public int Id { get; set; }
    public int Cod { get; set; }
    public string Denumire { get; set; } = "";
    /// <summary>
    /// Each note type repeats its group's GrupaCod and GrupaDenumire, the same pair that
    /// TipNotaGrupaDTO carries.
    /// </summary>
    public int GrupaCod { get; set; }
    public string GrupaDenumire { get; set; } = "";
    public string? Descriere { get; set; }
    public bool PermiteManual { get; set; }

    public TipNotaContabilaDTO() { }
}

/// <summary>Group of tip nota contabila.</summary>
public class TipNotaGrupaDTO
{
    public int GrupaCod { get; set; }
    public string GrupaDenumire { get; set; } = "";

    public TipNotaGrupaDTO() { }
}

// ---------------------------------------------------------------------------
// CPV classification
// ---------------------------------------------------------------------------

/// <summary>CPV nomenclator node.</summary>
public class CpvDTO
{
    public int Id { get; set; }
    public string Cod { get; set; } = "";
    public string Denumire { get; set; } = "";
    /// <summary>
    /// CodParinte and ParentCode are separate nullable strings, and nothing here keeps them equal.
    /// </summary>
    public string? CodParinte { get; set; }
    public string? DenumireEn { get; set; }
    public short AnValabilDeLa { get; set; }
    public short? AnValabilPanaLa { get; set; }
    public string? CodNumeric { get; set; }
    public string? CifraControl { get; set; }
    public short? Nivel { get; set; }
    /// <summary>Parent node's Cod (null → root).</summary>
    public string? ParentCode { get; set; }
    /// <summary>True when this node has children.</summary>
    public bool HasChildren { get; set; }

    public CpvDTO() { }
}

/// <summary>CPV supplementary classification.</summary>
public class CpvSuplimentarDTO
{
    public int Id { get; set; }
    public string Cod { get; set; } = "";
    public string Denumire { get; set; } = "";
    public string? DenumireEn { get; set; }
    public short AnValabilDeLa { get; set; }
    public short? AnValabilPanaLa { get; set; }
    public string? Sectiune { get; set; }
    public string? Grupa { get; set; }
    public string? CifraControl { get; set; }

    public CpvSuplimentarDTO() { }
}

/// <summary>CPV parent item: cod + denumire.</summary>
public class CpvParinteDTO
{
    public short? Nivel { get; set; }
    public string Cod { get; set; } = "";
    public string Denumire { get; set; } = "";

    public CpvParinteDTO() { }
}

/// <summary>
/// Capitol folosit rule: one capitol↔sursă pair with its validity period
/// and account columns.
/// </summary>
public class CapitolFolositDTO
{
    /// <summary>
    /// Id is a long here, while the unit, capitol and source ids are ints.
    /// </summary>
    public long Id { get; set; }
    public int UnitId { get; set; }
    public DateOnly DataValabilDeLa { get; set; }
    public DateOnly? DataValabilPanaLa { get; set; }
    public int CapitolId { get; set; }
    public string Capitol { get; set; } = "";
    public string? CapitolDenumire { get; set; }
    public int SursaFinantareId { get; set; }
    public string Sursa { get; set; } = "";
    /// <summary>
    /// Activ defaults to true, so a new instance is active until it is set otherwise.
    /// </summary>
    public bool Activ { get; set; } = true;
    public string Tip { get; set; } = "";
    public string? ContPlata { get; set; }
    public string? ContIncasare { get; set; }
    public string? ContMatricola { get; set; }
    public string? ContVenit { get; set; }
    public string? Descriere { get; set; }
    public bool Structura { get; set; }
}

/// <summary>
/// Candidate row of the capitol folosit picker.
/// </summary>
public class CapitolFolositCandidatDTO
{
    public string Key { get; set; } = "";
    /// <summary>
    /// ParentKey is nullable while Key defaults to "". Both are set by the producer.
    /// </summary>
    public string? ParentKey { get; set; }
    public string Capitol { get; set; } = "";
    public int CapitolId { get; set; }
    public string CapitolDenumire { get; set; } = "";
    public string Sursa { get; set; } = "";
    public int SursaFinantareId { get; set; }
    /// <summary>
    /// Frunza and Folosit are plain flags and are not derived from the other fields here.
    /// </summary>
    public bool Frunza { get; set; }
    public bool Folosit { get; set; }
    public string? ContPlata { get; set; }
    public string? ContIncasare { get; set; }
    public string? ContMatricola { get; set; }
    public string? ContVenit { get; set; }
    public string Tip { get; set; } = "";
}

/// <summary>
/// Funding source option of a unit.
/// </summary>
public class SursaUnitateDTO
{
    public int Id { get; set; }
    public string Cod { get; set; } = "";
    public string Denumire { get; set; } = "";
}

/// <summary>
/// Add request for capitole folosite: period + the selected pairs.
/// </summary>
public class CapitoleFolositeAddDTO
{
    public DateOnly DataValabilDeLa { get; set; }
    public DateOnly? DataValabilPanaLa { get; set; }
    /// <summary>
    /// Randuri starts empty, so a request without rows holds an empty list, not null.
    /// </summary>
    public List<CapitolFolositRandDTO> Randuri { get; set; } = [];
}

/// <summary>
/// One picked pair of the add request with its account columns.
/// </summary>
public class CapitolFolositRandDTO
{
    /// <summary>
    /// A row holds only the ids and account codes. The validity period comes from the enclosing
    /// CapitoleFolositeAddDTO.
    /// </summary>
    public int CapitolId { get; set; }
    public int SursaFinantareId { get; set; }
    public string? ContPlata { get; set; }
    public string? ContIncasare { get; set; }
    public string? ContMatricola { get; set; }
    public string? ContVenit { get; set; }
}
