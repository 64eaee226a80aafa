/*
 * Entity for a payment record of one unit, with its log entries and payer rows reachable through
 * two collections. Map fills the entity from a NetopiaPayment object.
 */
using System;
using System.Collections.Generic;
using TalviLix.Models.User;

namespace TalviLix.Models.ContextGeneral
{
    public class AuthNetopiaPayment
    {
        /// <summary>
        /// Overwrites all ten scalar fields, Id included, with the source's values and copies
        /// nullable fields such as IsPayed and Value as they are. Both collections are left
        /// untouched, and a null argument throws NullReferenceException on the first read.
        /// </summary>
        public void Map(NetopiaPayment netopiaPayment)
        {
            Id = netopiaPayment.Id;
            UnitId = netopiaPayment.UnitId;
            Date = netopiaPayment.Date;
            TranzactionId = netopiaPayment.TranzactionId;
            IsPayed = netopiaPayment.IsPayed;
            Description = netopiaPayment.Description;
            OrderId = netopiaPayment.OrderId;
            Value = netopiaPayment.Value;
            Currency = netopiaPayment.Currency;
            PayDetails = netopiaPayment.PayDetails;
        }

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

        public virtual ICollection<AuthNetopiaPaymentLog> AuthNetopiaPaymentLogs { get; set; } = new List<AuthNetopiaPaymentLog>();
        public virtual ICollection<AuthNetopiaPaymentPayer> AuthNetopiaPaymentPayers { get; set; } = new List<AuthNetopiaPaymentPayer>();
    }
}
