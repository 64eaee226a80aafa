/*
 * Keeps a stored JWT for a user, with its creation and expiry times and the IP address and
 * location recorded alongside it. All strings are required.
 */
using System;

namespace TalviLix.Models.ContextGeneral;

public partial class AuthStoredJwt
{
    public int Id { get; set; }

    public int UserId { get; set; }

    public string Token { get; set; } = null!;

    public DateTime CreationDate { get; set; }

    public DateTime ExpireDate { get; set; }

    public string IpAddress { get; set; } = null!;

    public string Location { get; set; } = null!;

    public virtual AuthUser User { get; set; } = null!;
}
