/*
 * Keeps objects by string key in the app-domain-wide ASP.NET cache, so a value written by setCache
 * is returned by later getCache calls from any request.
 */
using System;
using System.Web;
namespace DALFactory
{
    /// <summary>
    /// 数据缓存类。
    /// </summary>
    public partial class DataCache
    {
        /// <summary>
        /// 设置数据缓存
        /// </summary>
        public static void setCache(string key, Object value)
        {
            System.Web.Caching.Cache objCache = HttpRuntime.Cache;
            // Overwrites any entry already under this key.
            objCache[key] = value;
        }

        /// <summary>
        /// 获取数据缓存
        /// </summary>
        public static object getCache(string key)
        {
            System.Web.Caching.Cache objCache = HttpRuntime.Cache;
            // Returns null if the key was never set or the entry was removed.
            return objCache[key];
        }

    }
}
