/*
 * Builds a client transfer object from a client entity, with optional company, language, person
 * and unit entities turned into nested DTOs. The scalar fields are copied one to one. Each nested
 * DTO is built only when its entity is passed in.
 */
using System;
using TalviLix.Models;
using TalviLix.Models.ContextGeneral;

namespace TalviLix.Models.User
{
    public class ClientDTO
    {
        public ClientDTO()
        {
        }

        public ClientDTO(AuthClientsOld client, AuthCompany? company = null, AuthLanguage? language = null,
            AuthPerson? person = null, AuthUnit? unit = null)
        {
            // When client is null, nothing is set, even if related entities were passed. Id and
            // UnitId stay 0 and all nested DTOs stay null.
            if (client != null)
            {
                this.Id = client.Id;
                this.Name = client.Name;
                this.Description = client.Description;
                this.PaymentDays = client.PaymentDays;
                this.IsCompany = client.IsCompany;
                this.CompanyId = client.CompanyId;
                this.PersonId = client.PersonId;
                this.UnitId = client.UnitId;
                this.CreationDate = client.CreationDate;
                this.ModifiedDate = client.ModifiedDate;
                this.LanguageId = client.LanguageId;
                this.IsUnit = client.IsUnit;

                // The related entities come in as separate arguments. If one is left out, its DTO
                // stays null while its id (for example CompanyId) may still be set from the
                // client.
                this.Company = company != null ? new CompanyDTO(company) : null;
                this.Language = language != null ? new LanguageDTO(language) : null;
                this.Person = person != null ? new PersonDTO(person) : null;
                this.Unit = unit != null ? new UnitDTO(unit) : null;
            }
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int? PaymentDays { get; set; }
        public bool? IsCompany { get; set; }
        public int? CompanyId { get; set; }
        public int? PersonId { get; set; }
        public int UnitId { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? LanguageId { get; set; }
        public bool? IsUnit { get; set; }

        public LanguageDTO Language { get; set; }
        public CompanyDTO Company { get; set; }
        public PersonDTO Person { get; set; }
        public UnitDTO Unit { get; set; }
    }
}
