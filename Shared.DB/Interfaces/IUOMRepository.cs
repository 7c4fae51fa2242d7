/*
 * Repository of UOM, with no members beyond the shared base ones.
 */
using Shared.Common.Entities;

namespace Shared.DB.Interfaces;

public interface IUOMRepository : IBaseEntityRepository<UOM>
{
}
