/*
 * Carries the data for reporting a fault on an asset. It holds the asset, unit and status ids, a
 * fault description, client ids with an internal flag, and a manually entered client name and
 * email.
 */
using Newtonsoft.Json;

namespace TalviLix.Models.User.DTOs.ExternalIncident
{
    public class ExternalIncidentForAssetDTO
    {
        public int AssetId { get; set; }
        public int UnitId { get; set; }
        public int AssetStatusId { get; set; }
        public string? FaultDescription { get; set; }
        public int ClientId { get; set; }
        public int ClientResponsibleId { get; set; }
        public bool IsInternalClient { get; set; }
        public string? ManualCLientName { get; set; }
        public string? ManualCLientEmail { get; set; }
    }
}
