using Microsoft.Extensions.DependencyInjection;

namespace Shared.DI.Infrastructure;

/// <summary>
/// Gives view models the program's services; the program sets the provider once at start.
/// </summary>
public static class ServiceLocator
{
    private static IServiceProvider? _serviceProvider;

    public static void SetServiceProvider(IServiceProvider serviceProvider) => _serviceProvider = serviceProvider;

    public static T GetRequiredService<T>() where T : notnull =>
        (_serviceProvider ?? throw new InvalidOperationException("ServiceLocator has no service provider.")).GetRequiredService<T>();
}
