/*
 * Gets and stores objects by string key in the application-wide ASP.NET runtime cache, so they are
 * shared across requests.
 */
using System.Web;
using System.Web.Caching;

namespace DALFactory
{
    public partial class DataCache
    {
        public static object GetCache(string CacheKey)
        {
            Cache objCache = HttpRuntime.Cache;
            return objCache[CacheKey];
        }

        public static void SetCache(string CacheKey, object objObject)
        {
            Cache objCache = HttpRuntime.Cache;
            // Insert replaces any item already stored under the same key.
            objCache.Insert(CacheKey, objObject);
        }

    }
}
