/*
 * Supplies the yzcpsbjl data-access object, loading the assembly named by the "DAL" setting and
 * instantiating "<DAL>.evlalio_yzcpsbjl" once, then serving it from DataCache.
 */
using System.Reflection;
using System.Configuration;

namespace DALFactory
{
	public class YzcpsbjlFactory
    {
        public static EVLALIO.IDAL.IYzcpsbjlAccess Create()
        {
            string ClassNamespace = ConfigurationSettings.AppSettings["DAL"];
            string ClassFullName = ClassNamespace + ".evlalio_yzcpsbjl";
            object objType = DataCache.GetCache(ClassFullName);
            // A cache hit skips loading, so all callers share one instance.
            if (objType == null)
            {
                try
                {
                    objType = Assembly.Load(ClassNamespace).CreateInstance(ClassFullName);
                    DataCache.SetCache(ClassFullName, objType);
                }
                catch (System.Exception ex)
                {
                    // On any exception the message is logged, and objType remains null for the
                    // caller.
                    ConfigTool.WinEventLog.SaveLog("创建数据访问类" + ClassFullName + "的实例时出错:" + ex.Message, System.Diagnostics.EventLogEntryType.Error, null);
                }
            }
            return (EVLALIO.IDAL.IYzcpsbjlAccess)objType;
        }
	}
}
