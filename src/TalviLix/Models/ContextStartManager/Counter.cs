/*
 * Has the same shape as Aggregatedcounter: a text Key, a 64-bit Value and an optional expiry.
 */
using System;
namespace TalviLix.Models.ContextStartManager;
public class Counter
{
    public long Id { get; set; }

    public string Key { get; set; } = null!;

    public long Value { get; set; }

    public DateTime? Expireat { get; set; }
}
