/*
 * Points an AssetId to a document Path with an integer TypeCode; all fields are nullable.
 */
using System;
namespace TalviLix.Models.ContextStartManager;
public class AssetDocumentsView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public int? AssetId { get; set; }

    public int? TypeCode { get; set; }

    public string? Path { get; set; }
}
