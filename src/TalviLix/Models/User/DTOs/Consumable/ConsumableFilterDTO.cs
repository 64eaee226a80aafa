/*
 * Holds a flat consumable record with nullable optional details and a nested provider company. It
 * also defines a filter with paging, a search value and a sort direction.
 */
using TalviLix.Models.ContextGeneral;

namespace TalviLix.Models.User.DTOs.Consumable;
public class ConsumableDTO
{
	public int Id { get; set; }
	public int UnitId { get; set; }
	public string? Code { get; set; }
	public string? Name { get; set; }
	public int? TypeId { get; set; }
	public CompanyDTO? ProviderCompany { get; set; }
	public string? Features { get; set; }
	public int? Warranty { get; set; }
	public int? Validity { get; set; }
	public int? AverageUsageDuration { get; set; }
	public double? EstimatedCost { get; set; }
	public int? MinimumStock { get; set; }
	public int? AssetId { get; set; }
}

/// <summary>
/// Every member is nullable, so a request may omit paging, search text or ordering.
/// </summary>
public class ConsumableFilterDTO
{
	public int? Page { get; set; }
	public int? Limit { get; set; }
	public string? Value { get; set; }
	public bool? OrderAsc { get; set; }
}
