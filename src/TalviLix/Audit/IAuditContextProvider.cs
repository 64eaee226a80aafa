/*
 * Supplies the AuditSource in effect through its Current property.
 */
namespace TalviLix.Audit;

public interface IAuditContextProvider
{
    AuditSource Current { get; }
}
