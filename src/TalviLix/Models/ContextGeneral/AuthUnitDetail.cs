/*
 * Holds per-unit display and storage settings: a theme, whether the logo is used in the UI, a
 * default for adding clients as companies and a file storage provider name. It also holds an
 * optional budget sector, an optional preferred bank and creation and update stamps.
 */
using System;

namespace TalviLix.Models.ContextGeneral;

public partial class AuthUnitDetail
{
    public int Id { get; set; }

    public int UnitId { get; set; }

    public string? DevExtremeTheme { get; set; }

    public bool DefaultAddClientAsCompany { get; set; }

    /// <summary>
    /// Required string initialised with null!, so it stays null until assigned or loaded.
    /// </summary>
    public string FileStorageProvider { get; set; } = null!;

    public bool UseLogoInUi { get; set; }

    public int? SectorBugetarId { get; set; }

    public int? PreferredBankId { get; set; }

    public DateTime? CreatedAt { get; set; }

    public int? CreatedByUserId { get; set; }

    public DateTime? UpdatedAt { get; set; }

    public int? UpdatedByUserId { get; set; }

    public virtual AuthBank? PreferredBank { get; set; }

    public virtual CommonNomenclatorSectoareBugetare? SectorBugetar { get; set; }

    public virtual AuthUnit Unit { get; set; } = null!;
}
