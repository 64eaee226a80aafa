/*
 * Holds one unit's settings: a UI theme, API keys for several external services, OpenAI and Azure
 * OCR switches with their model, endpoint and keys, and creation and update stamps. It can be
 * built field by field from a UnitConfigurationDTO.
 */
using System;
using TalviLix.Models.User;

namespace TalviLix.Models.ContextGeneral;

public partial class AuthUnitConfiguration
{
    public int Id { get; set; }

    public int UnitId { get; set; }

    public string? DevExtremeTheme { get; set; }

    public string? OptiVoiceApiKey { get; set; }

    public string? SendGridApiKey { get; set; }

    public string? CaptchaSiteApiKey { get; set; }

    public string? CaptchaSecretApiKey { get; set; }
    public string? NetopiaApiKey { get; set; }

    /// <summary>
    /// The enable flags are nullable, so null is a third state besides true and false, and readers
    /// must decide how to treat it.
    /// </summary>
    public bool? OpenAiEnabled { get; set; }

    public string? OpenAiApiKey { get; set; }

    public string? OpenAiModel { get; set; }

    public bool? AzureOcrEnabled { get; set; }

    public string? AzureOcrEndpoint { get; set; }

    public string? AzureOcrKey { get; set; }

    public bool? AzureOcrUseOcr { get; set; }

    public DateTime? CreatedAt { get; set; }

    public int? CreatedByUserId { get; set; }

    public DateTime? UpdatedAt { get; set; }

    public int? UpdatedByUserId { get; set; }

    public virtual AuthUnit Unit { get; set; } = null!;

    public AuthUnitConfiguration() { }
    
    /// <summary>
    /// Copies every scalar field one to one, Id and UnitId included, and leaves Unit unset. A
    /// property added to this class stays at its default here until it is also copied in this
    /// constructor. Key strings are copied exactly as the DTO holds them.
    /// </summary>
    public AuthUnitConfiguration(UnitConfigurationDTO dto)
    {
        Id = dto.Id;
        UnitId = dto.UnitId;
        DevExtremeTheme = dto.DevExtremeTheme;
        OptiVoiceApiKey = dto.OptiVoiceApiKey;
        SendGridApiKey = dto.SendGridApiKey;
        CaptchaSiteApiKey = dto.CaptchaSiteApiKey;
        CaptchaSecretApiKey = dto.CaptchaSecretApiKey;
        NetopiaApiKey = dto.NetopiaApiKey;
        OpenAiEnabled = dto.OpenAiEnabled;
        OpenAiApiKey = dto.OpenAiApiKey;
        OpenAiModel = dto.OpenAiModel;
        AzureOcrEnabled = dto.AzureOcrEnabled;
        AzureOcrEndpoint = dto.AzureOcrEndpoint;
        AzureOcrKey = dto.AzureOcrKey;
        AzureOcrUseOcr = dto.AzureOcrUseOcr;
        CreatedAt = dto.CreatedAt;
        CreatedByUserId = dto.CreatedByUserId;
        UpdatedAt = dto.UpdatedAt;
        UpdatedByUserId = dto.UpdatedByUserId;
    }
}
