using System.ComponentModel;
using System.Globalization;
using Shared.Common.Entities;

namespace Shared.Wpf.GroupDescriptions;

/// <summary>
/// Groups items by the Id of a related entity, so separate copies of the same entity make one
/// group; the group's name is the first copy seen.
/// </summary>
public class EntityByIdGroupDescription<T, TGroup>(Func<T, TGroup?> groupSelector) : GroupDescription
    where TGroup : BaseDbEntity
{
    private readonly Dictionary<Guid, TGroup> _groups = [];

    public override object? GroupNameFromItem(object item, int level, CultureInfo culture)
    {
        TGroup? group = groupSelector((T)item);
        if (group?.Id is not Guid id)
            return null;

        if (!_groups.TryGetValue(id, out TGroup? first))
            _groups[id] = first = group;
        return first;
    }
}
