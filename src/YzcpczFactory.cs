/*
 * Returns the yzcpcz data-access object by loading the assembly named in the "DAL" app setting and
 * creating the class "<DAL>.evlalio_yzcpcz" from it, caching that instance.
 */
using System.Reflection;
using System.Configuration;

namespace DALFactory
{
	public class YzcpczFactory
    {
        public static EVLALIO.IDAL.IYzcpczAccess Create()
        {
            string ClassNamespace = ConfigurationSettings.AppSettings["DAL"];
            string ClassFullName = ClassNamespace + ".evlalio_yzcpcz";
            object objType = DataCache.GetCache(ClassFullName);
            // Only a cache miss loads the assembly, so later calls get the same instance.
            if (objType == null)
            {
                try
                {
                    objType = Assembly.Load(ClassNamespace).CreateInstance(ClassFullName);
                    DataCache.SetCache(ClassFullName, objType);
                }
                catch (System.Exception ex)
                {
                    // A load or creation failure is logged, and null is returned.
                    ConfigTool.WinEventLog.SaveLog("创建数据访问类" + ClassFullName + "的实例时出错:" + ex.Message, System.Diagnostics.EventLogEntryType.Error, null);
                }
            }
            return (EVLALIO.IDAL.IYzcpczAccess)objType;
        }
	}
}
