namespace Shared.Entities;

/// <summary>
/// Hands EfGraphLoader the repository of an entity type; the repository has a GetByIds method.
/// </summary>
public interface IRepoProvider
{
    object GetRepo(Type entityType);
}
