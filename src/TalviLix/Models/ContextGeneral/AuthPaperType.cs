/*
 * Names a paper type and collects the AuthPaper rows that refer to it. The collection starts as an
 * empty list.
 */
using System.Collections.Generic;

namespace TalviLix.Models.ContextGeneral;

public partial class AuthPaperType
{
    public int Id { get; set; }

    public string? Name { get; set; }

    public virtual ICollection<AuthPaper> AuthPapers { get; set; } = new List<AuthPaper>();
}
