/*
 * One log entry for a payment exchange: an error code and message, the order and an optional
 * payment key, and the request, response and confirmation, each kept as raw JSON text.
 */
using System;

namespace TalviLix.Models.User
{
    public class NetopiaPaymentLog
    {
        public int Id { get; set; }
        public DateTime Date { get; set; }
        public int UnitId { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public string OrderId { get; set; }
        public int? IdNetopiaPayment { get; set; }
        public string JsonRequest { get; set; }
        public string JsonRequestResponse { get; set; }
        public string JsonConfirm { get; set; }
    }
}
