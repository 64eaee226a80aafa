/*
 * The payer details of a payment: a person link, contact fields and location. IdPerson and
 * IdNetopiaPayment are bare nullable keys with no navigation property, and UnitId is required.
 */
namespace TalviLix.Models.ContextGeneral
{
    public class NetopiaPaymentPayer
    {
        public int Id { get; set; }
        public int UnitId { get; set; }
        public int? IdPerson { get; set; }
        public int? IdNetopiaPayment { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string CountryName { get; set; }
        public string State { get; set; }
        public string Details { get; set; }
    }
}
