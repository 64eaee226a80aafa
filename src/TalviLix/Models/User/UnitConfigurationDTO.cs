/*
 * Copies a unit's configuration into a transfer object field by field. It carries the theme name,
 * API keys for several outside services, on and off switches for OpenAI and Azure OCR together
 * with their settings, and who created and last updated the configuration and when.
 */
using System;
using TalviLix.Models.ContextGeneral;

namespace TalviLix.Models.User
{
    public class UnitConfigurationDTO
    {
        public UnitConfigurationDTO()
        {
        }

        /// <summary>
        /// A null configuration leaves every field at its default: Id and UnitId are 0 and the rest
        /// are null.
        /// </summary>
        public UnitConfigurationDTO(AuthUnitConfiguration c)
        {
            if (c != null)
            {
                this.Id = c.Id;
                this.UnitId = c.UnitId;
                this.DevExtremeTheme = c.DevExtremeTheme;
                this.OptiVoiceApiKey = c.OptiVoiceApiKey;
                this.SendGridApiKey = c.SendGridApiKey;
                this.CaptchaSiteApiKey = c.CaptchaSiteApiKey;
                this.CaptchaSecretApiKey = c.CaptchaSecretApiKey;
                this.NetopiaApiKey = c.NetopiaApiKey;
                // OpenAiEnabled and AzureOcrEnabled are nullable, so a consumer must decide how to
                // treat null as opposed to false. The related keys are copied whether or not their
                // switch is on.
                this.OpenAiEnabled = c.OpenAiEnabled;
                this.OpenAiApiKey = c.OpenAiApiKey;
                this.OpenAiModel = c.OpenAiModel;
                this.AzureOcrEnabled = c.AzureOcrEnabled;
                this.AzureOcrEndpoint = c.AzureOcrEndpoint;
                this.AzureOcrKey = c.AzureOcrKey;
                this.AzureOcrUseOcr = c.AzureOcrUseOcr;
                // The audit columns are copied as they are; nothing here sets CreatedAt or
                // UpdatedAt.
                this.CreatedAt = c.CreatedAt;
                this.CreatedByUserId = c.CreatedByUserId;
                this.UpdatedAt = c.UpdatedAt;
                this.UpdatedByUserId = c.UpdatedByUserId;
            }
        }

        public int Id { get; set; }
        public int UnitId { get; set; }
        public string DevExtremeTheme { get; set; }
        public string OptiVoiceApiKey { get; set; }
        public string SendGridApiKey { get; set; }
        public string CaptchaSiteApiKey { get; set; }
        public string CaptchaSecretApiKey { get; set; }
        public string NetopiaApiKey { get; set; }
        public bool? OpenAiEnabled { get; set; }
        public string OpenAiApiKey { get; set; }
        public string OpenAiModel { get; set; }
        public bool? AzureOcrEnabled { get; set; }
        public string AzureOcrEndpoint { get; set; }
        public string AzureOcrKey { get; set; }
        public bool? AzureOcrUseOcr { get; set; }
        public DateTime? CreatedAt { get; set; }
        public int? CreatedByUserId { get; set; }
        public DateTime? UpdatedAt { get; set; }
        public int? UpdatedByUserId { get; set; }
    }
}
