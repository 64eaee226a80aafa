/*
 * Flat record of one asset: its identifying codes, manufacturer and warranty, and integer-id links
 * to people, companies, inventory, category, unit, status, parent and location, plus scan and
 * observation data. Every member is a get/set auto property with no logic, so nothing here checks
 * that an id points at an existing row.
 */
using System;
namespace TalviLix.Models.ContextStartManager;
public class AssetAssetsView
{
    public int? Id { get; set; }

    /// <summary>
    /// Name and InternalCode are non-nullable by type but start as null through null!, so a new
    /// instance needs both set before they are read.
    /// </summary>
    public string Name { get; set; } = null!;

    public string InternalCode { get; set; } = null!;

    public string? ProductCode { get; set; }

    public string? UniqueSeries { get; set; }

    public string? RfidtagId { get; set; }

    public string? Manufacturer { get; set; }

    public int? Warranty { get; set; }

    public int? ProviderContactPersonId { get; set; }

    public int? ResponsibleUserId { get; set; }

    public int? InventoryId { get; set; }

    public int? CategoryId { get; set; }

    public int? UnitId { get; set; }

    /// <summary>
    /// DateOnly keeps no time of day, unlike the DateTime used for LastScannedDate.
    /// </summary>
    public DateOnly? PurchaseDate { get; set; }

    public int? ProviderCompanyId { get; set; }

    public int? ServiceCompanyId { get; set; }

    public int? ServiceContactPersonId { get; set; }

    public DateTime? LastScannedDate { get; set; }

    public int? CountObservations { get; set; }

    public string? RegistrationNumber { get; set; }

    public int? StatusId { get; set; }

    public int? ParentId { get; set; }

    public bool? IsActive { get; set; }

    public string? CustomQrcode { get; set; }

    public int? LocationTypeId { get; set; }

    public int? RoomTagLocationId { get; set; }
}
