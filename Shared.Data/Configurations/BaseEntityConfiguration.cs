using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Shared.Data.Configurations;

/// <summary>
/// Mapping shared by every entity: the key is Id.
/// </summary>
internal class BaseEntityConfiguration<T> : IEntityTypeConfiguration<T> where T : BaseDbEntity
{
    public virtual void Configure(EntityTypeBuilder<T> builder)
    {
        builder.HasKey(e => e.Id);
    }
}
