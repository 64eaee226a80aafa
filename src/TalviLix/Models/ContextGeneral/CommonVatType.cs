/*
 * A VAT type with a code, a name and a non-null DefaultRate. Related codes are listed in
 * CommonVatexCodes, and DefaultVatexId picks one of them by key, without a navigation property.
 */
using System.Collections.Generic;

namespace TalviLix.Models.ContextGeneral;

public partial class CommonVatType
{
    public int Id { get; set; }

    public string? Code { get; set; }

    public string? Name { get; set; }

    public decimal DefaultRate { get; set; }

    public int? DefaultVatexId { get; set; }

    public virtual ICollection<CommonVatexCode> CommonVatexCodes { get; set; } = new List<CommonVatexCode>();
}
