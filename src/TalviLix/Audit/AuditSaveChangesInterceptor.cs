/*
 * Writes audit rows for changes to entity types marked with AuditedAttribute, hooking every stage
 * of an EF Core save. Before a save, update and delete rows are built and added to the context, so
 * they are written in that same save. Inserted entries are only remembered; their rows are built
 * and saved in a second, nested save after the first one completes, inside a transaction opened
 * here when none is active. Per-context State carries the pending entries, rows, source and owned
 * transaction across the callbacks and is reset when each cycle ends. On failure, the owned
 * transaction is rolled back and the unsaved audit rows are detached.
 */
using System.Collections.Concurrent;
using System.Globalization;
using System.Runtime.CompilerServices;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using TalviLix.Models.ContextGeneral;

namespace TalviLix.Audit;

public sealed class AuditSaveChangesInterceptor : SaveChangesInterceptor
{
    /// <summary>
    /// Written in place of any non-null value whose property name is in the attribute's Mask set;
    /// nulls stay null, so an unset value is still visible as unset.
    /// </summary>
    private const string Masked = "***";
    private readonly IServiceProvider _services;
    /// <summary>
    /// Weakly keyed by context, so each DbContext gets its own state and an entry lives no longer
    /// than its context.
    /// </summary>
    private readonly ConditionalWeakTable<DbContext, State> _states;

    /// <summary>
    /// Holds one save cycle: added entries awaiting their keys, the audit rows placed in the
    /// tracker, the resolved source and any transaction opened here.
    /// </summary>
    private sealed class State
    {
        public List<EntityEntry> Inserts { get; } = [];
        public List<AuthAuditLog> Rows { get; } = [];
        public AuditSource? Source { get; set; }
        public IDbContextTransaction? OwnedTransaction { get; set; }
        public bool Writing { get; set; }

        public void Reset()
        {
            Inserts.Clear();
            Rows.Clear();
            Source = null;
            // Reset runs on both the success and failure paths, so disposing here always ends the
            // owned transaction.
            OwnedTransaction?.Dispose();
            OwnedTransaction = null;
            Writing = false;
        }
    }

    /// <summary>
    /// Cached per CLR type for the process lifetime; a null value records that the type is not
    /// audited.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, AuditedAttribute?> _attributes = new();
    private static readonly ConcurrentDictionary<Type, AuditParentAttribute[]> _parents = new();

    public AuditSaveChangesInterceptor(IServiceProvider services)
    {
        _services = services;
        _states = new ConditionalWeakTable<DbContext, State>();
    }

    public override InterceptionResult<int> SavingChanges(
        DbContextEventData eventData, InterceptionResult<int> result)
    {
        var context = eventData.Context;
        if (context is not null)
        {
            var state = _states.GetOrCreateValue(context);
            // Writing is true when this is the interceptor's own nested audit save, which must not
            // be audited again.
            if (state is not null && !state.Writing)
            {
                var entries = Collect(context);
                // Database values are read before the save, because afterwards the row already
                // holds the new values; this costs one query per modified audited entry.
                var databaseValues = entries
                    .Where(e => e.State == EntityState.Modified)
                    .ToDictionary(e => e, e => e.GetDatabaseValues());
                Prepare(context, state, entries, databaseValues);

                // Insert rows need a second save, so a transaction is opened to make both saves
                // commit or roll back together; a transaction that is already active is used as it
                // is.
                if (state.Inserts.Count > 0 && context.Database.CurrentTransaction is null)
                {
                    state.OwnedTransaction = context.Database.BeginTransaction();
                }
            }
        }
        return result;
    }

    public override async ValueTask<InterceptionResult<int>> SavingChangesAsync(
        DbContextEventData eventData, InterceptionResult<int> result,
        CancellationToken cancellationToken = default)
    {
        var context = eventData.Context;
        if (context is not null)
        {
            var state = _states.GetOrCreateValue(context);
            if (state is not null && !state.Writing)
            {
                var entries = Collect(context);
                var databaseValues = new Dictionary<EntityEntry, PropertyValues>();
                foreach (var entry in entries.Where(e => e.State == EntityState.Modified))
                {
                    databaseValues[entry] = await entry.GetDatabaseValuesAsync(cancellationToken);
                }
                Prepare(context, state, entries, databaseValues);

                if (state.Inserts.Count > 0 && context.Database.CurrentTransaction is null)
                {
                    state.OwnedTransaction = await context.Database.BeginTransactionAsync(cancellationToken);
                }
            }
        }
        return result;
    }

    /// <summary>
    /// After the main save, store-generated keys exist, so insert rows are built now, saved with a
    /// nested SaveChanges, and then the owned transaction commits.
    /// </summary>
    public override int SavedChanges(SaveChangesCompletedEventData eventData, int result)
    {
        var context = eventData.Context;
        if (context is not null && _states.TryGetValue(context, out var state) && !state.Writing)
        {
            // Update and delete rows were written with the main save, so with no inserts only the
            // state needs clearing.
            if (state.Inserts.Count == 0)
            {
                state.Reset();
                return result;
            }
            try
            {
                // Set before the nested save so that save's SavingChanges, SavedChanges and
                // SaveChangesFailed callbacks all skip this state.
                state.Writing = true;
                AddInsertRows(context, state);
                context.SaveChanges();
                state.OwnedTransaction?.Commit();
            }
            catch
            {
                state.OwnedTransaction?.Rollback();
                // Detaching the unsaved audit rows stops a later SaveChanges on the same context
                // from writing them.
                RevertTracking(context, state);
                throw;
            }
            finally { state.Reset(); }
        }
        return result;
    }

    public override async ValueTask<int> SavedChangesAsync(
        SaveChangesCompletedEventData eventData, int result,
        CancellationToken cancellationToken = default)
    {
        var context = eventData.Context;
        if (context is not null && _states.TryGetValue(context, out var state) && !state.Writing)
        {
            if (state.Inserts.Count == 0)
            {
                state.Reset();
                return result;
            }
            try
            {
                state.Writing = true;
                AddInsertRows(context, state);
                await context.SaveChangesAsync(cancellationToken);
                if (state.OwnedTransaction is not null)
                {
                    await state.OwnedTransaction.CommitAsync(cancellationToken);
                }
            }
            catch
            {
                if (state.OwnedTransaction is not null)
                {
                    // Uses CancellationToken.None so the rollback still runs when the failure came
                    // from the caller's token being cancelled.
                    await state.OwnedTransaction.RollbackAsync(CancellationToken.None);
                }
                RevertTracking(context, state);
                throw;
            }
            finally { state.Reset(); }
        }
        return result;
    }

    // On failure, roll back the owned transaction, detach the pending audit rows, and reset.
    public override void SaveChangesFailed(DbContextErrorEventData eventData)
        => Abandon(eventData.Context);

    public override Task SaveChangesFailedAsync(
        DbContextErrorEventData eventData, CancellationToken cancellationToken = default)
    {
        Abandon(eventData.Context);
        return Task.CompletedTask;
    }

    private void Abandon(DbContext? context)
    {
        if (context is null || !_states.TryGetValue(context, out var state))
        {
            return;
        }
        // Our own audit write is in flight
        if (state.Writing)
        {
            // A failure of the nested save is handled by the catch in SavedChanges, which rolls
            // back and reverts on its own.
            return;
        }
        // The main save failed, and the update and delete rows that were tracked with it are
        // dropped here.
        state.OwnedTransaction?.Rollback();
        RevertTracking(context, state);
        state.Reset();
    }

    // The pending audit rows are not saved later; the inserts that the owned transaction rolled back are still to be saved.
    private static void RevertTracking(DbContext context, State state)
    {
        foreach (var row in state.Rows)
        {
            context.Entry(row).State = EntityState.Detached;
        }
        if (state.OwnedTransaction is not null)
        {
            // After a successful main save these entries are Unchanged, but the rollback undid
            // their rows, so they are marked Added again and a retry inserts them.
            state.Inserts.ForEach(entry => entry.State = EntityState.Added);
        }
    }

    /// <summary>
    /// DetectChanges runs first so that edits to tracked entities show up in entry states before
    /// the filter is applied.
    /// </summary>
    private static List<EntityEntry> Collect(DbContext context)
    {
        context.ChangeTracker.DetectChanges();
        return context.ChangeTracker.Entries()
            .Where(e => e.State is EntityState.Added or EntityState.Modified or EntityState.Deleted
                        && GetAttribute(e.Metadata.ClrType) is not null)
            .ToList();
    }

    private void Prepare(
        DbContext context, State state, List<EntityEntry> entries,
        Dictionary<EntityEntry, PropertyValues> databaseValues)
    {
        if (entries.Count == 0)
        {
            return;
        }
        // Resolved once per save: an AuditScope value wins over the registered provider, and with
        // neither, every source field on the rows is null.
        state.Source = AuditScope.Current ?? _services.GetService<IAuditContextProvider>()?.Current;

        foreach (var entry in entries)
        {
            var attribute = GetAttribute(entry.Metadata.ClrType)!;

            switch (entry.State)
            {
                case EntityState.Added:
                    // Deferred until after the save, when generated key values exist for EntityId.
                    state.Inserts.Add(entry);
                    break;

                case EntityState.Modified:
                    // A null database value means no row was found, so the tracker's original
                    // values are used instead.
                    var original = databaseValues.GetValueOrDefault(entry) ?? entry.OriginalValues;
                    var changedOld = new Dictionary<string, object?>();
                    var changedNew = new Dictionary<string, object?>();
                    foreach (var property in entry.Metadata.GetProperties())
                    {
                        // Key columns are skipped because EntityId already records them. Example:
                        // if Name changes from "A" to "B" and Price is unchanged, the row gets
                        // OldValues {"Name":"A"}, NewValues {"Name":"B"} and ChangedColumns
                        // ["Name"].
                        if (property.IsPrimaryKey() || attribute.Ignore.Contains(property.Name))
                        {
                            continue;
                        }
                        var old = original[property];
                        var current = entry.CurrentValues[property];
                        if (!property.GetValueComparer().Equals(old, current))
                        {
                            changedOld[property.Name] = Mask(attribute, property.Name, old);
                            changedNew[property.Name] = Mask(attribute, property.Name, current);
                        }
                    }
                    // Modified entries whose only differences are in key or ignored columns
                    // produce no row.
                    if (changedOld.Count > 0)
                    {
                        AddRow(context, state, entry, "Update", changedOld, changedNew, changedOld.Keys);
                    }
                    break;

                case EntityState.Deleted:
                    // A delete row keeps a full snapshot of the original values, with no new
                    // values and no changed list.
                    AddRow(context, state, entry, "Delete", Snapshot(entry, entry.OriginalValues), null, null);
                    break;
            }
        }
    }

    /// <summary>
    /// Runs after the main save, so CurrentValues already hold store-generated keys.
    /// </summary>
    private void AddInsertRows(DbContext context, State state)
    {
        foreach (var entry in state.Inserts)
        {
            AddRow(context, state, entry, "Insert", null, Snapshot(entry, entry.CurrentValues), null);
        }
    }

    private static void AddRow(
        DbContext context, State state, EntityEntry entry, string action,
        Dictionary<string, object?>? oldValues,
        Dictionary<string, object?>? newValues,
        IEnumerable<string>? changed)
    {
        var source = state.Source;
        // Key parts are joined with commas in key order, so a key of (7, "EU") gives "7,EU"; a
        // null part becomes an empty string.
        var keyParts = entry.Metadata.FindPrimaryKey()!.Properties
            .Select(p => Convert.ToString(entry.CurrentValues[p], CultureInfo.InvariantCulture) ?? "");

        // Parent keys are read from the tracked entity. Parents with a null key are skipped.
        var values = entry.State == EntityState.Deleted ? entry.OriginalValues : entry.CurrentValues;
        // Each parent attribute names a property on this entity. A missing property or a null
        // value drops that parent; the rest serialize as the parent type's name plus the value as
        // text.
        var parents = GetParents(entry.Metadata.ClrType)
            .Select(p =>
            {
                var parentProperty = entry.Metadata.FindProperty(p.Property);
                return new
                {
                    Parent = p,
                    Value = parentProperty is null ? null : values[parentProperty]
                };
            })
            .Where(x => x.Value is not null)
            .Select(x => new
            {
                x.Parent.ParentType.Name,
                Value = Convert.ToString(x.Value, CultureInfo.InvariantCulture) ?? ""
            })
            .ToList();

        // EntityUnitId: the unit the audited row points at, read from a column
        // named UnitId on the tracked entity. Null when the entity has no such
        // column or its value is unset.
        var unitProperty = entry.Metadata.FindProperty("UnitId");
        var unitValue = unitProperty is null ? null : values[unitProperty];
        // Converted with the invariant culture; a value that cannot convert to int throws, and the
        // exception ends the save.
        int? entityUnitId = unitValue is null
            ? null
            : Convert.ToInt32(unitValue, CultureInfo.InvariantCulture);

        // Source text is cut to fixed lengths, and each JSON column is null rather than empty when
        // there is nothing to record.
        var row = new AuthAuditLog
        {
            CreatedAt = DateTime.UtcNow,
            EntityType = entry.Metadata.ClrType.Name,
            EntityId = string.Join(",", keyParts),
            Action = action,
            EntityUnitId = entityUnitId,
            UserId = source?.UserId,
            UnitId = source?.UnitId,
            SourceApp = Truncate(source?.SourceApp, 100),
            SourceChannel = Truncate(source?.Channel, 20),
            IpAddress = Truncate(source?.IpAddress, 45),
            UserAgent = Truncate(source?.UserAgent, 500),
            CorrelationId = Truncate(source?.CorrelationId, 64),
            RequestMethod = Truncate(source?.RequestMethod, 10),
            RequestPath = Truncate(source?.RequestPath, 500),
            Reason = Truncate(source?.Reason, 500),
            Parents = parents.Count == 0 ? null : JsonConvert.SerializeObject(parents),
            ChangedColumns = changed is null ? null : JsonConvert.SerializeObject(changed),
            OldValues = oldValues is null ? null : JsonConvert.SerializeObject(oldValues),
            NewValues = newValues is null ? null : JsonConvert.SerializeObject(newValues)
        };
        // Kept in Rows as well as in the tracker, so the failure paths can detach exactly these
        // rows.
        state.Rows.Add(row);
        context.Set<AuthAuditLog>().Add(row);
    }

    private static Dictionary<string, object?> Snapshot(EntityEntry entry, PropertyValues values)
    {
        var attribute = GetAttribute(entry.Metadata.ClrType)!;
        var result = new Dictionary<string, object?>();
        foreach (var property in entry.Metadata.GetProperties())
        {
            // Unlike updates, key columns are included in snapshots.
            if (attribute.Ignore.Contains(property.Name))
            {
                continue;
            }
            result[property.Name] = Mask(attribute, property.Name, values[property]);
        }
        return result;
    }

    private static object? Mask(AuditedAttribute attribute, string property, object? value)
        => value is not null && attribute.Mask.Contains(property) ? Masked : value;

    internal static AuditedAttribute? GetAttribute(Type type)
        => _attributes.GetOrAdd(type, t => (AuditedAttribute?)Attribute.GetCustomAttribute(t, typeof(AuditedAttribute)));

    internal static AuditParentAttribute[] GetParents(Type type)
        => _parents.GetOrAdd(type, t => (AuditParentAttribute[])Attribute.GetCustomAttributes(t, typeof(AuditParentAttribute)));

    /// <summary>
    /// Keeps the first max characters, so a 12-character request method with max 10 keeps 10; null
    /// passes through.
    /// </summary>
    private static string? Truncate(string? value, int max)
        => value is not null && value.Length > max ? value[..max] : value;
}
