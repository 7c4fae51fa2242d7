/*
 * Lists units of measure, optionally filtered by search text, untracked by default.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IUOMService
{
    Task<List<UOM>> GetAllAsync(string? search = null, string[]? include = null, bool asNoTracking = true);
}
