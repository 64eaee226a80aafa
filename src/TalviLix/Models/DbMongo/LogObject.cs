/*
 * Gives the shape of documents in the log collection. Level, Date and Message sit at the top level
 * and the rest sits under Properties. GetLog indexes and filters on these fields.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System;

namespace TalviLix.Models.DbMongo;

public class LogObject
{
    [BsonId]
    [BsonRepresentation(BsonType.ObjectId)]
    public string? Id { get; set; }
    public DateTime Date { get; set; }
    public string? Level { get; set; }
    public string? Message { get; set; }
    public PropertiesLog? Properties { get; set; }
}

/// <summary>
/// The action type and location are kept as strings rather than enums, so queries must compare them
/// against enum names.
/// </summary>
public class PropertiesLog
{
    public long ObjectId { get; set; }
    public long UserId { get; set; }
    public string? UserName { get; set; }
    public long PayerId { get; set; }
    public string? PayerName { get; set; }
    public string? ActionLogType { get; set; }
    public string? ActionLogLocation { get; set; }
    public string? CurrentPath { get; set; }
    public string? InfoDetailsJsonObject { get; set; }
}
