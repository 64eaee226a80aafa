/*
 * Ties an AssetId to a register document by number, date and register name, plus free-text
 * Observations; any field may be null.
 */
using System;
namespace TalviLix.Models.ContextStartManager;
public class AssetAssetRegisterDocumentsView
{
    public int? Id { get; set; }

    public int? AssetId { get; set; }

    public string? DocumentNumber { get; set; }

    public DateTime? DocumentDate { get; set; }

    public string? RegisterName { get; set; }

    public string? Observations { get; set; }
}
