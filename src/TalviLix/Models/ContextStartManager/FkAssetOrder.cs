/*
 * Holds one order as nullable properties: identifiers, a status id, a date, people and provider
 * ids, addresses as free text and notes.
 */
using System;

namespace TalviLix.Models.ContextStartManager;

public class FkAssetOrder
{
    public int? Id { get; set; }
    public int? UnitId { get; set; }
    public string? Name { get; set; }
    /// <summary>
    /// OrderNumber is text separate from Id; nothing here keeps it unique.
    /// </summary>
    public string? OrderNumber { get; set; }
    public int? StatusId { get; set; }
    public DateTime? Date { get; set; }
    public int? CreatedById { get; set; }
    public int? ManagedById { get; set; }
    public int? ProviderCompanyId { get; set; }
    public int? ProviderContactPersonId { get; set; }
    public string? DeliveryAddress { get; set; }
    public string? BillingAddress { get; set; }
    public string? Details { get; set; }
    public string? Observation { get; set; }
}
