/*
 * Tests provider selection and expiration defaults; each lookup builds a new container, so only an
 * out-of-process store keeps entries between lookups.
 */
using GALREVAN.Framework.Cache.Configs;
using GALREVAN.Framework.Cache.Integrations;
using Microsoft.Extensions.Caching.Distributed;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace GALREVAN.Framework.Cache.Tests;

public class CacheTests
{
    static T Get<T>(IConfiguration config) =>
        new ServiceCollection().RegisterCacheComponents(config).BuildServiceProvider().GetService<T>();

    [Theory]
    [InlineData("Redis", "v")]
    [InlineData("redis", null)]
    public void OnlyRedisSharesEntries(string provider, string expected)
    {
        // Lowercase is expected to fall back to the per-container memory cache, so the second
        // lookup reads null.
        var config = new ConfigurationManager { ["CacheSettings:Provider"] = provider, ["ConnectionStrings:Redis"] = "localhost" };
        Get<IDistributedCache>(config).SetString("k", "v");
        // The first case needs a reachable Redis server at localhost.
        Assert.Equal(expected, Get<IDistributedCache>(config).GetString("k"));
    }

    [Theory]
    [InlineData("Other")]
    [InlineData("CacheSettings")]
    public void MissingSectionOrZerosGetDefaults(string section)
    {
        // A zero sliding value, in either section, is expected to give defaults 1 and 5.
        var settings = Get<CacheSettings>(new ConfigurationManager { [section + ":CacheSlidingExpiration"] = "0" });
        Assert.Equal((1, 5), (settings.CacheAbsoluteExpiration, settings.CacheSlidingExpiration));
    }
}
