/*
 * Defines the two history enums and the MongoDB document shape of a history entry. Each field is
 * bound to a BSON element of the same name, and the id is mapped to the document's _id.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Driver;
using Newtonsoft.Json;
using System;

namespace TalviLix.Models.DbMongo;

/// <summary>
/// Unless a serializer convention says otherwise, the driver stores these as integers, so
/// reordering members would change the meaning of entries already stored.
/// </summary>
public enum ActionHistoryType
{
	ADD, DELETE, EDIT, EXPORT
}


public enum ActionHistoryObjectType
{
    ASSETCLASSIFICATION, ASSET, 
}


public class HistoryObject
{
	/// <summary>
	/// Stored as an ObjectId but exposed as a string, so any value assigned here must be a valid
	/// ObjectId string.
	/// </summary>
	[BsonId]
	[BsonRepresentation(BsonType.ObjectId)]
	public string? Id { get; set; }
	/// <summary>
	/// Has no BsonElement attribute, so it is stored under the property name by default.
	/// </summary>
	public DateTime Date { get; set; }
	[BsonElement("OldId")]
	public long OldId { get; set; }
	[BsonElement("NewId")]
	public long NewId { get; set; }
	[BsonElement("UserId")]
	public long UserId { get; set; }
	[BsonElement("UserName")]
	public string? UserName { get; set; }
	[BsonElement("CurrentPath")]
	public string? CurrentPath { get; set; }
	[BsonElement("ActionHistoryType")]
	public ActionHistoryType ActionHistoryType { get; set; }
	[BsonElement("ActionHistoryObjectType")]
	public ActionHistoryObjectType ActionHistoryObjectType { get; set; }
	[BsonElement("Message")]
	public string? Message { get; set; }
	[BsonElement("OldObject")]
	public object? OldObject { get; set; }
	[BsonElement("NewObject")]
	public object? NewObject { get; set; }
}
