/*
 * Maps a module translation entity to a transfer object. An overload also attaches the DTO of a
 * given language.
 */
using TalviLix.Models;
using TalviLix.Models.ContextGeneral;

namespace TalviLix.Models.User
{
    public class ModuleTranslationDTO
    {
        public ModuleTranslationDTO()
        {
        }

        /// <summary>
        /// This constructor has no null check, so a null moduleTranslation throws. The two-argument
        /// overload runs this one first, so it throws too.
        /// </summary>
        public ModuleTranslationDTO(AuthModuleTranslation moduleTranslation)
        {
            this.Id = moduleTranslation.Id;
            this.Title = moduleTranslation.Title;
            this.Description = moduleTranslation.Description;
            this.ModuleId = moduleTranslation.ModuleId;
            this.LanguageId = moduleTranslation.LanguageId;
        }

        public ModuleTranslationDTO(AuthModuleTranslation moduleTranslation, AuthLanguage language)
            : this(moduleTranslation)
        {
            // Language stays null when no language entity is passed.
            if (language != null) this.Language = new LanguageDTO(language);
        }

        public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public int? ModuleId { get; set; }
        public int? LanguageId { get; set; }

        public LanguageDTO Language { get; set; }
    }
}
