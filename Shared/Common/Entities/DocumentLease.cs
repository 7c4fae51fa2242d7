/*
 * Ties a document id to a session, a terminal and an expiry time.
 */
using System;

namespace Shared.Common.Entities;

public sealed class DocumentLease
{
    public required Guid DocumentId { get; init; }

    public required string SessionId { get; init; }

    public required Guid TerminalId { get; init; }

    /// <summary>
    /// Carries an offset, so comparisons use the absolute instant.
    /// </summary>
    public required DateTimeOffset ExpiresAt { get; init; }
}
