/*
 * Holds one AuditSource for each async flow. Begin swaps in a new source and returns a handle.
 * Disposing the handle restores the previous source, so nested scopes unwind in reverse order.
 */
namespace TalviLix.Audit;

public static class AuditScope
{
    private static readonly AsyncLocal<AuditSource?> _current = new();
    public static AuditSource? Current => _current.Value;

    public static IDisposable Begin(AuditSource source)
    {
        AuditSource? previous = _current.Value;
        _current.Value = source;
        return new Restore(previous);
    }

    private sealed class Restore(AuditSource? previous) : IDisposable
    {
        public void Dispose() => _current.Value = previous;
    }
}

public static class AuditChannels
{
    public const string Api = "Api";
    public const string InProcess = "InProcess";
}
