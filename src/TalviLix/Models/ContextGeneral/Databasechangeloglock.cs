/*
 * Maps the lock row Liquibase holds while applying changes: whether it is locked, when, and by
 * whom.
 */
using System;

namespace TalviLix.Models.ContextGeneral;

public partial class Databasechangeloglock
{
    public int Id { get; set; }

    public bool Locked { get; set; }

    public DateTime? Lockgranted { get; set; }

    public string? Lockedby { get; set; }
}
