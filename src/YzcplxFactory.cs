/*
 * Creates the yzcplx data-access object: the "DAL" app setting names both the assembly and the
 * namespace of the class "<DAL>.evlalio_yzcplx", and the instance is kept in DataCache.
 */
using System.Reflection;
using System.Configuration;

namespace DALFactory
{
	public class YzcplxFactory
    {
        public static EVLALIO.IDAL.IYzcplxAccess Create()
        {
            string ClassNamespace = ConfigurationSettings.AppSettings["DAL"];
            string ClassFullName = ClassNamespace + ".evlalio_yzcplx";
            object objType = DataCache.GetCache(ClassFullName);
            // Reflection runs only when the cache has no entry under this full class name.
            if (objType == null)
            {
                try
                {
                    objType = Assembly.Load(ClassNamespace).CreateInstance(ClassFullName);
                    DataCache.SetCache(ClassFullName, objType);
                }
                catch (System.Exception ex)
                {
                    // Errors are logged, and the method then returns null.
                    ConfigTool.WinEventLog.SaveLog("创建数据访问类" + ClassFullName + "的实例时出错:" + ex.Message, System.Diagnostics.EventLogEntryType.Error, null);
                }
            }
            return (EVLALIO.IDAL.IYzcplxAccess)objType;
        }
	}
}
