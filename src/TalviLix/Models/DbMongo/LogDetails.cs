/*
 * Defines the log action and location enums, and a details object that callers fill for one log
 * entry. ToString turns the details into a single JSON string. GetLog matches entries by these
 * enum names as strings, so the names are part of the stored data.
 */
using Newtonsoft.Json;

namespace TalviLix.Models.DbMongo;

/// <summary>
/// GetLog compares ToString() of these members against stored strings, so renaming a member stops
/// it from matching entries written under the old name.
/// </summary>
public enum ActionLogType
{
    ADD, DELETE, EDIT, EXPORT, IMPORT, LOGIN, GRID, LIST, REVERT, COMPLETE, COMPLETELIST, RUNDAEMON, ANALYZE, RESEND, CREATE, RESET,
    INVOICE, SIGNERBROKER, STARTDAEMON, STOPDAEMON, THIRDPARTYASSISTANT
}

public enum ActionLogLocation
{
    USER, EU, XMLELEMENT, NOMENCLATURE, CORRECTION, BPG, BPGELEMENT, BP, BPELEMENT, AM, CONSUMPTION, ANAF, EFACTURA, EXEMPTIONS, LOADBALANCING, DAEMON, CNP, THIRDPARTYASSISTANT
}

public class LogDetails
{
    /// <summary>
    /// Defaults to "LOG", so a details object never has a null message unless one is assigned.
    /// </summary>
    public string Message { get; set; } = "LOG";
    public LogDetails() { }
    public long ObjectId { get; set; }
    public long UserId { get; set; }
    public long UnitId { get; set; }
    public string? UserName { get; set; }
    public long? PayerId { get; set; }
    public string? PayerName { get; set; }
    public string? CurrentPath { get; set; }
    public ActionLogType ActionLogType { get; set; }
    public ActionLogLocation ActionLogLocation { get; set; }
    public object? OldObject { get; set; }
    public object? NewObject { get; set; }
    /// <summary>
    /// Serializes every public property with Json.NET, including the OldObject and NewObject
    /// snapshots.
    /// </summary>
    public override string ToString()
    {
        return JsonConvert.SerializeObject(this);
    }
}
