/*
 * Maps paper and paper-type entities to transfer objects. Null entity fields become empty strings,
 * zero ids, default DateTime values or Guid.Empty. Related people and types are not mapped; they
 * start out empty.
 */
using System;
using System.Collections.Generic;
using TalviLix.Models.ContextGeneral;

namespace TalviLix.Models.User
{
    public class PaperDTO
    {
        public PaperDTO()
        {
        }
        public PaperDTO(AuthPaper p)
        {
            if (p != null)
            {
                this.Id = p.Id;
                this.UnitId = p.UnitId ?? 0;
                this.Number = p.Number ?? "";
                this.Series = p.Series ?? "";
                this.IssuedBy = p.IssuedBy ?? "";
                // A missing date becomes default DateTime (DateTime.MinValue), not null. IssuedAt
                // and ExpiresAt are therefore null only for a default-constructed or null-mapped
                // instance.
                this.IssuedAt = p.IssuedAt ?? new DateTime();
                this.ExpiresAt = p.ExpiresAt ?? new DateTime();
                this.TypeId = p.TypeId ?? 0;
                this.FileId = p.FileId ?? 0;
                this.UploadEntityId = p.UploadEntityId ?? Guid.Empty;
                // People and PaperType are set to an empty list and an empty PaperTypeDTO, and the
                // entity's related records are not read.
                this.People = new List<PersonDTO>();
                this.PaperType = new PaperTypeDTO();
            }
        }

        public int Id { get; set; }
        public int? UnitId { get; set; }
        public string Number { get; set; }
        public string Series { get; set; }
        public string IssuedBy { get; set; }
        public DateTime? IssuedAt { get; set; }
        public DateTime? ExpiresAt { get; set; }
        public int? TypeId { get; set; }
        public int? FileId { get; set; }
        public Guid? UploadEntityId { get; set; }
        public List<PersonDTO> People { get; set; }
        public PaperTypeDTO PaperType { get; set; }
    }

    public class PaperTypeDTO
    {
        public PaperTypeDTO()
        {
        }

        public PaperTypeDTO(AuthPaperType p)
        {
            if (p != null)
            {
                this.Id = p.Id;
                this.Name = p.Name ?? "";
                // Papers starts empty. The papers of this type are not loaded by this constructor.
                this.Papers = new List<PaperDTO>();
            }
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public List<PaperDTO> Papers { get; set; }
    }
}
