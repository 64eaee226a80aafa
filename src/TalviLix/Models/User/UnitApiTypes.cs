/*
 * Names of external API types as string constants. Const values are copied into calling assemblies
 * at compile time, so changing one requires rebuilding those callers.
 */
namespace TalviLix.Models.User;

public static class UnitApiTypes
{
    public const string SendGrid = "SendGrid";
    public const string OptiVoice = "OptiVoice";
    public const string Netopia = "Netopia";
    public const string Captcha = "Captcha";
    public const string OpenAI = "OpenAI";
    public const string AzureOcr = "AzureOcr";
    public const string AzureBlobStorage = "AzureBlobStorage";
}
