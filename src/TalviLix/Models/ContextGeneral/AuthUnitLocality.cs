/*
 * Places a unit in a county and a settlement, each given by code and name, with an optional SIRUTA
 * code. It also carries a main flag, an optional rank, a default zone, creation and update stamps,
 * and the zone rows under the locality.
 */
using System;
using System.Collections.Generic;

namespace TalviLix.Models.ContextGeneral;

public partial class AuthUnitLocality
{
    public int Id { get; set; }

    public int UnitId { get; set; }

    public int CountyCode { get; set; }

    public string County { get; set; } = null!;

    public int SettlementCode { get; set; }

    public string Settlement { get; set; } = null!;

    public int? SirutaCode { get; set; }

    public bool IsMain { get; set; }

    /// <summary>
    /// A short holds values from -32768 to 32767; null leaves the locality without a rank.
    /// </summary>
    public short? Rank { get; set; }

    public string? DefaultZone { get; set; }

    public DateTime? CreatedAt { get; set; }

    public int? CreatedByUserId { get; set; }

    public DateTime? UpdatedAt { get; set; }

    public int? UpdatedByUserId { get; set; }

    public virtual AuthUnit Unit { get; set; } = null!;

    public virtual ICollection<AuthUnitLocalityZone> AuthUnitLocalityZones { get; set; } = new List<AuthUnitLocalityZone>();
}
