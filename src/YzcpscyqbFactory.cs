/*
 * Provides the yzcpscyqb data-access object by reflection on the assembly named in the "DAL" app
 * setting, creating "<DAL>.evlalio_yzcpscyqb" on the first call and caching it.
 */
using System.Reflection;
using System.Configuration;

namespace DALFactory
{
	public class YzcpscyqbFactory
    {
        public static EVLALIO.IDAL.IYzcpscyqbAccess Create()
        {
            string ClassNamespace = ConfigurationSettings.AppSettings["DAL"];
            string ClassFullName = ClassNamespace + ".evlalio_yzcpscyqb";
            object objType = DataCache.GetCache(ClassFullName);
            // The cache key is the full class name, so each factory keeps its own entry.
            if (objType == null)
            {
                try
                {
                    objType = Assembly.Load(ClassNamespace).CreateInstance(ClassFullName);
                    DataCache.SetCache(ClassFullName, objType);
                }
                catch (System.Exception ex)
                {
                    // If loading fails, the error is logged and null is returned.
                    ConfigTool.WinEventLog.SaveLog("创建数据访问类" + ClassFullName + "的实例时出错:" + ex.Message, System.Diagnostics.EventLogEntryType.Error, null);
                }
            }
            return (EVLALIO.IDAL.IYzcpscyqbAccess)objType;
        }
	}
}
