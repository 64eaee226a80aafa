namespace TalviLix.Audit;

/// <summary>
/// Marks an entity whose inserts, updates and deletes are written to the audit log.
/// Ignore: properties left out of the snapshots; Mask: properties written as "***".
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public sealed class AuditedAttribute : Attribute
{
    public string[] Ignore { get; set; } = [];

    public string[] Mask { get; set; } = [];
}

/// <summary>
/// Declares a parent of an audited entity: its type and the property holding its key.
/// </summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
public sealed class AuditParentAttribute(Type parentType, string property) : Attribute
{
    public Type ParentType { get; } = parentType;

    public string Property { get; } = property;
}
