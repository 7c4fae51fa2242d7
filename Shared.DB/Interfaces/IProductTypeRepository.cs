/*
 * Repository of ProductType, with no members beyond the shared base ones.
 */
using Shared.Common.Entities;

namespace Shared.DB.Interfaces;

public interface IProductTypeRepository : IBaseEntityRepository<ProductType>
{
}
