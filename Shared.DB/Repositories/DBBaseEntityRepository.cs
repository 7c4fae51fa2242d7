using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Query;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

/// <summary>
/// Reads and writes one entity type. Lists leave soft-deleted rows out unless asked for, a row
/// found by id is returned even when deleted, and the search text is matched, ignoring case, against every field in <see cref="SearchFields"/>.
/// </summary>
public abstract class DBBaseEntityRepository<T>(AppDbContext dbContext) : IBaseEntityRepository<T> where T : BaseDbEntity
{
    protected readonly AppDbContext _dbContext = dbContext;

    protected virtual Expression<Func<T, object>>[] SearchFields { get; init; } = [];

    public async Task<List<T>> GetAllAsync(string[]? includes = null, bool includeDeleted = false, string? search = null, bool asNoTracking = true)
    {
        return await Search(Query(includes, includeDeleted, asNoTracking), search).ToListAsync();
    }

    public async Task<T?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await Query(includes, includeDeleted: true, asNoTracking: true).FirstOrDefaultAsync(e => e.Id == id);
    }

    public async Task<PaginatedResult<T>> GetPaginatedAsync(int page, int pageSize, string? search, Expression<Func<T, bool>>? predicate, string[]? includes)
    {
        IQueryable<T> query = Search(Query(includes, includeDeleted: false, asNoTracking: true), search);
        if (predicate is not null)
            query = query.Where(predicate);

        int totalItems = await query.CountAsync();
        int totalPages = Math.Max(1, (totalItems + pageSize - 1) / pageSize);
        // -1 asks for the last page; a page past either end gives the nearest one.
        int currentPage = page == -1 ? totalPages : Math.Clamp(page, 1, totalPages);

        List<T> items = await query.OrderBy(e => e.Id).Skip((currentPage - 1) * pageSize).Take(pageSize).ToListAsync();
        return new PaginatedResult<T>
        {
            Items = items,
            CurrentPage = currentPage,
            TotalPages = totalPages,
            PageSize = pageSize,
            TotalItems = totalItems
        };
    }

    public async Task<T> AddAsync(T entity)
    {
        _dbContext.Set<T>().Add(entity);
        await _dbContext.SaveChangesAsync();
        return entity;
    }

    /// <summary>
    /// Copies the values of the given entity onto the stored one, so a detached copy can be saved
    /// while the context already tracks that row.
    /// </summary>
    public async Task<T> UpdateAsync(T entity)
    {
        T stored = await _dbContext.Set<T>().FindAsync(entity.Id)
                   ?? throw new InvalidOperationException($"O registo {entity.Id} não existe.");
        _dbContext.Entry(stored).CurrentValues.SetValues(entity);
        await _dbContext.SaveChangesAsync();
        return stored;
    }

    private IQueryable<T> Query(string[]? includes, bool includeDeleted, bool asNoTracking)
    {
        IQueryable<T> query = _dbContext.Set<T>();
        if (asNoTracking)
            query = query.AsNoTracking();
        foreach (string include in includes ?? [])
            query = query.Include(include);
        return includeDeleted ? query : query.Where(e => !e.IsDeleted);
    }

    private IQueryable<T> Search(IQueryable<T> query, string? search)
    {
        if (string.IsNullOrWhiteSpace(search) || SearchFields.Length == 0)
            return query;

        // The text is read from a closure so that it reaches the SQL as a parameter.
        Expression<Func<string>> text = () => search;
        ParameterExpression entity = Expression.Parameter(typeof(T), "e");
        Expression? match = null;
        foreach (Expression<Func<T, object>> field in SearchFields)
        {
            Expression value = ReplacingExpressionVisitor.Replace(field.Parameters[0], entity, field.Body);
            if (value is UnaryExpression { NodeType: ExpressionType.Convert } convert)
                value = convert.Operand;
            if (Nullable.GetUnderlyingType(value.Type) is not null)
                value = Expression.Property(value, "Value");
            if (value.Type != typeof(string))
                value = Expression.Call(value, value.Type.GetMethod(nameof(ToString), Type.EmptyTypes)!);

            Expression contains = Expression.Call(Lower(value), typeof(string).GetMethod(nameof(string.Contains), [typeof(string)])!, Lower(text.Body));
            match = match is null ? contains : Expression.OrElse(match, contains);
        }
        return query.Where(Expression.Lambda<Func<T, bool>>(match!, entity));

        // The match ignores case.
        static Expression Lower(Expression value) => Expression.Call(value, typeof(string).GetMethod(nameof(string.ToLower), Type.EmptyTypes)!);
    }
}
