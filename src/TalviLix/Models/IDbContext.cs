/*
 * Exposes the underlying EF Core DbContext through Instance and is disposable.
 */
using Microsoft.EntityFrameworkCore;

namespace TalviLix.Models;

public interface IDbContext : IDisposable
{
    DbContext Instance { get; }
}
