/*
 * Registers a Redis-backed IDistributedCache that connects using the configuration's connection
 * string named Redis.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace GALREVAN.Framework.Cache.Redis;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection RegisterRedisCacheComponents(this IServiceCollection services, IConfiguration configuration)
    {
        // If ConnectionStrings:Redis is absent, GetConnectionString returns null and the options
        // get no connection string.
        return services.AddStackExchangeRedisCache(options => options.Configuration = configuration.GetConnectionString("Redis"));
    }
}
