using Shared.Interfaces;

namespace Shared.Client.Interfaces;

public interface IApiClient
{
    /// <summary>
    /// Proxy of the server's hub; every call is one round trip.
    /// </summary>
    IApiHub Hub { get; }
}
