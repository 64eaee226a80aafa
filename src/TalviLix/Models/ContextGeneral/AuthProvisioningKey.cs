/*
 * Stores a provisioning key for one application as a hash only, with an active flag and a creation
 * time. Units that use the key point back to it through ProvisioningKeyId.
 */
using System;
using System.Collections.Generic;

namespace TalviLix.Models.ContextGeneral;

public partial class AuthProvisioningKey
{
    public int Id { get; set; }

    public string AppName { get; set; } = null!;

    public string KeyHash { get; set; } = null!;

    public bool IsActive { get; set; }

    public DateTime CreatedAt { get; set; }

    public virtual ICollection<AuthUnit> AuthUnits { get; set; } = new List<AuthUnit>();
}
