/*
 * Stores one extra-field value for a DeviceId in four typed slots: text, bool, date-time and
 * decimal. Nothing here says which slot is filled, so a reader must know the field's type.
 */
using System;
namespace TalviLix.Models.ContextStartManager;
public class AssetDeviceCategoriesExtraFieldValuesView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public int? DeviceCategoryExtraFieldId { get; set; }

    public string? StringValue { get; set; }

    public bool? BooleanValue { get; set; }

    public DateTime? DateTimeValue { get; set; }

    public decimal? NumberValue { get; set; }

    public int? DeviceId { get; set; }
}
