/*
 * Records one intervention on an AssetId on a DateOnly Date, with the responsible ids,
 * ServiceUnit, an integer TicketId, a description and a decimal OperationCost. All fields are
 * nullable.
 */
using System;
namespace TalviLix.Models.ContextStartManager;
public class AssetInterventionsSheetsView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public int? AssetId { get; set; }

    public DateOnly? Date { get; set; }

    public int? InternalVerificationResponsable { get; set; }

    public int? ExternalProviderResponsable { get; set; }

    public int? ServiceUnit { get; set; }

    public int? TicketId { get; set; }

    public string? OperationDescription { get; set; }

    public decimal? OperationCost { get; set; }
}
