/*
 * Holds one history entry's details as a property bag and, through ToString, renders the whole
 * entry as a single Newtonsoft JSON string, including whatever OldObject and NewObject hold.
 */
using Newtonsoft.Json;

namespace TalviLix.Models.DbMongo;

public class HistoryDetails
{
    public long OldId { get; set; }
    public long NewId { get; set; }
    public long UserId { get; set; }
    public string? UserName { get; set; }
    public string? CurrentPath { get; set; }
    public ActionHistoryType ActionHistoryType { get; set; }
    public ActionHistoryObjectType ActionHistoryObjectType { get; set; }
    public string? Message { get; set; }
    public object? OldObject { get; set; }
    public object? NewObject { get; set; }
    public override string ToString()
    {
        return JsonConvert.SerializeObject(this);
    }
}
