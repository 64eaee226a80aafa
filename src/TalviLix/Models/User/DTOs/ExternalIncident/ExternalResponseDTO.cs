/*
 * Holds an optional incident id, ticket id, response message and ticket-from-incident flag, each
 * of which may be null.
 */
namespace TalviLix.Models.User.DTOs.ExternalIncident
{
    public class ExternalResponseDTO
    {
        public int? incidentId { get; set; }
        public string? ticketId { get; set; }
        public string? responseMessage { get; set; }
        public bool? ticketFromIncidentCheck { get; set; }
    }
}
