/*
 * Copies a language entity into a transfer object field by field.
 */
using TalviLix.Models;
using TalviLix.Models.ContextGeneral;

namespace TalviLix.Models.User
{
    public class LanguageDTO
    {
        public LanguageDTO()
        {
        }

        public LanguageDTO(AuthLanguage language)
        {
            // When language is null, nothing is copied and no exception is thrown. The result has
            // Id 0, IsAccepted false and null strings and flags.
            if (language != null)
            {
                this.Id = language.Id;
                this.NativeName = language.NativeName;
                this.Active = language.Active;
                this.Code = language.Code;
                this.IsDefault = language.IsDefault;
                this.FlagUrl = language.FlagUrl;
                this.Isoname = language.Isoname;
                this.Isocode = language.Isocode;
                this.IsAccepted = language.IsAccepted;
            }
        }

        public int Id { get; set; }
        public string NativeName { get; set; }
        public bool? Active { get; set; }
        public string Code { get; set; }
        public short? IsDefault { get; set; }
        public string? FlagUrl { get; set; }
        public string? Isoname { get; set; }
        public string? Isocode { get; set; }
        public bool IsAccepted { get; set; }
    }
}
