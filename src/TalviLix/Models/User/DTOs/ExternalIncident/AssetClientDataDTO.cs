/*
 * Describes an asset's client side as an internal-client flag plus id-and-name pairs for the
 * client and the responsible person. A fuller asset record embeds the same pairs along with
 * registration and unit data.
 */
namespace TalviLix.Models.User.DTOs.ExternalIncident
{
    public class AssetClientDataDTO
    {
        public bool IsInternalClient { get; set; }
        public AssetClientDTO? Client { get; set; }
        public AssetClientResponsibleDTO? ClientResponsible { get; set; }
    }

    /// <summary>
    /// Property names are lower-case as written, so serializers that apply no naming policy read
    /// and write them in this exact casing.
    /// </summary>
    public class AuthAssetDataDTO
    {
        public int id { get; set; }
        public int unitId { get; set; }
        public string? name { get; set; }
        public string? registrationNumber { get; set; }
        public AssetClientDTO? client { get; set; }
        public AssetClientResponsibleDTO? clientResponsible { get; set; }
        public bool isInternalClient { get; set; }
        public string? unitName { get; set; }
    }

    public class AssetClientDTO
    {
        public int id { get; set; }
        public string? name { get; set; }
    }

    public class AssetClientResponsibleDTO
    {
        public int id { get; set; }
        public string? name { get; set; }
    }
}
