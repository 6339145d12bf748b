/*
 * Reads the "CacheSettings" configuration section, fills in default expirations, registers the
 * settings as a singleton, then hands registration to either the Redis or the in-memory cache
 * setup based on the provider name.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using GALREVAN.Framework.Cache.Configs;
using GALREVAN.Framework.Cache.Redis;
using GALREVAN.Framework.Services.Cache;

namespace GALREVAN.Framework.Cache.Integrations;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection RegisterCacheComponents(this IServiceCollection services, IConfiguration configuration)
    {
        var cacheSettings = configuration.GetSection("CacheSettings").Get<CacheSettings>();
        // A missing section yields null, so a default settings object is used instead.
        if (cacheSettings == null)
        {
            cacheSettings = new CacheSettings
            {
                CacheAbsoluteExpiration = 1,
                CacheSlidingExpiration = 5,
                Provider = "InMemoryCache"
            };
        }
        // Only an exact zero is replaced; negative values pass through unchanged.
        if (cacheSettings.CacheAbsoluteExpiration == 0)
        {
            cacheSettings.CacheAbsoluteExpiration = 1;
        }
        if (cacheSettings.CacheSlidingExpiration == 0)
        {
            cacheSettings.CacheSlidingExpiration = 5;
        }

        services.AddSingleton(typeof(CacheSettings), cacheSettings);
        
        // The match is case-sensitive, so "redis" or a null provider falls through to the
        // in-memory setup.
        if("Redis".Equals(cacheSettings.Provider))
        {
            services.RegisterRedisCacheComponents(configuration);
        }
        else
        {
            services.RegisterInMemoryCacheComponents(configuration);
        }

        return services;
    }
}
