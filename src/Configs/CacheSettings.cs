/*
 * Carries the two cache expiration values and the cache provider name.
 */
namespace GALREVAN.Framework.Cache.Configs;

public class CacheSettings
{
    public int CacheAbsoluteExpiration { get; set; }
    public int CacheSlidingExpiration { get; set; }
    public string Provider { get; set; }
}
