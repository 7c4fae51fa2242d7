/*
 * Describes an activity status by code and description, and exposes fixed codes and ids for the
 * active and inactive statuses.
 */
using System;

namespace Shared.Common.Entities;
public class ActivityStatus : BaseDbEntity
{
    /// <summary>
    /// Defaults to empty rather than null.
    /// </summary>
    public string Code { get; set; } = string.Empty;

    public string Description { get; set; } = string.Empty;

    public static string ActiveCode = "active";
    public static string InactiveCode = "inactive";

    public static Guid ActiveId = new Guid("502D2AB7-2356-476A-92C9-E77637C5B642");
    public static Guid InactiveId = new Guid("E0EAB567-66BA-4DB1-8C07-FE61D6592BAF");
}
