/*
 * Holds an email template's name, subject and content for one language. The class declares no Id
 * property of its own.
 */
namespace TalviLix.Models.ContextGeneral;

public partial class AuthRazorEmailTemplate
{
    public string? Name { get; set; }

    public int LanguageId { get; set; }

    public string? Subject { get; set; }

    public string? Content { get; set; }

    public virtual AuthLanguage? Language { get; set; }
}
