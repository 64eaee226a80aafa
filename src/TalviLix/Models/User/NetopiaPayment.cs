/*
 * A payment of a unit: its date, an optional transaction id, a paid flag, the order id, the amount
 * and currency, with PayDetails as free text. IsPayed is nullable, so unknown differs from false.
 */
using System;

namespace TalviLix.Models.User
{
    public class NetopiaPayment
    {
        public int Id { get; set; }
        public int UnitId { get; set; }
        public DateTime Date { get; set; }
        public int? TranzactionId { get; set; }
        public bool? IsPayed { get; set; }
        public string Description { get; set; }
        public string OrderId { get; set; }
        public decimal? Value { get; set; }
        public string Currency { get; set; }
        public string PayDetails { get; set; }
    }
}
