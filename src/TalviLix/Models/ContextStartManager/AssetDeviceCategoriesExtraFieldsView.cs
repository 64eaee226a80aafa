/*
 * Defines an extra field for a DeviceCategoryId: its Name, Required flag, TypeCode, ValueList
 * text, AssetTab and DisplayOrder. The integer codes are not decoded here.
 */
using System;
namespace TalviLix.Models.ContextStartManager;
public class AssetDeviceCategoriesExtraFieldsView
{
    public int? Id { get; set; }

    public int? UnitId { get; set; }

    public string Name { get; set; } = null!;

    public bool? Required { get; set; }

    public int? TypeCode { get; set; }

    public int? DeviceCategoryId { get; set; }

    public string? ValueList { get; set; }

    public int? AssetTab { get; set; }

    public int? DisplayOrder { get; set; }
}
