/*
 * Tracks one incident on an AssetId from StartDate to EndDate: its creator, fault text, a text
 * TicketId, the asset and incident status ids, who closed it and the Solution. Every field is
 * nullable, so EndDate, ClosedById and Solution may be absent.
 */
using System;
namespace TalviLix.Models.ContextStartManager;
public class AssetIncidentsView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public int? AssetId { get; set; }

    public int? AssetStatusId { get; set; }

    public int? CreatedById { get; set; }

    public string? FaultDescription { get; set; }

    public string? TicketId { get; set; }

    public DateTime? StartDate { get; set; }

    public DateTime? EndDate { get; set; }

    public int? IncidentStatusId { get; set; }

    public int? ClosedById { get; set; }

    public string? Solution { get; set; }
}
