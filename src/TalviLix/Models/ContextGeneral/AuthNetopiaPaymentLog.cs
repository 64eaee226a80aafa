/*
 * Log entry holding an error code and message, an order id and raw JSON strings for request,
 * response and confirmation. IdNetopiaPayment optionally ties it to an AuthNetopiaPayment.
 */
using System;
using TalviLix.Models.User;

namespace TalviLix.Models.ContextGeneral
{
    public class AuthNetopiaPaymentLog
    {
        /// <summary>
        /// Copies all ten scalar fields, Id included, from the source. It does not set
        /// IdNetopiaPaymentNavigation, so after Map the link to the payment exists only as the
        /// IdNetopiaPayment number.
        /// </summary>
        public void Map(NetopiaPaymentLog netopiaPaymentLog)
        {
            Id = netopiaPaymentLog.Id;
            Date = netopiaPaymentLog.Date;
            UnitId = netopiaPaymentLog.UnitId;
            ErrorCode = netopiaPaymentLog.ErrorCode;
            ErrorMessage = netopiaPaymentLog.ErrorMessage;
            OrderId = netopiaPaymentLog.OrderId;
            IdNetopiaPayment = netopiaPaymentLog.IdNetopiaPayment;
            JsonRequest = netopiaPaymentLog.JsonRequest;
            JsonRequestResponse = netopiaPaymentLog.JsonRequestResponse;
            JsonConfirm = netopiaPaymentLog.JsonConfirm;
        }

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

        public virtual AuthNetopiaPayment IdNetopiaPaymentNavigation { get; set; }
    }
}
