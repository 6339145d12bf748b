/*
 * Registers the in-process memory implementation of IDistributedCache.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace GALREVAN.Framework.Services.Cache;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection RegisterInMemoryCacheComponents(this IServiceCollection services, IConfiguration configuration)
    {
        // Entries live in this process's memory, so each built service provider gets its own
        // separate store.
        return services.AddDistributedMemoryCache();
    }
}
