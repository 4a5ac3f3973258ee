/*
 * Returns the jdsbb data-access object by loading the assembly named in the "DAL" app setting and
 * creating "<DAL>.jdsbb", for example "MyDal.jdsbb", cached after first creation.
 */
using System.Reflection;
using System.Configuration;

namespace DALFactory
{
	public class JdsbbFactory
    {
        public static EVLALIO.IDAL.IJdsbbAccess Create()
        {
            string ClassNamespace = ConfigurationSettings.AppSettings["DAL"];
            string ClassFullName = ClassNamespace + ".jdsbb";
            object objType = DataCache.GetCache(ClassFullName);
            // On a cache miss, the instance is built once and then shared by every later call.
            if (objType == null)
            {
                try
                {
                    objType = Assembly.Load(ClassNamespace).CreateInstance(ClassFullName);
                    DataCache.SetCache(ClassFullName, objType);
                }
                catch (System.Exception ex)
                {
                    // After a failure objType stays null, so callers receive null.
                    ConfigTool.WinEventLog.SaveLog("创建数据访问类" + ClassFullName + "的实例时出错:" + ex.Message, System.Diagnostics.EventLogEntryType.Error, null);
                }
            }
            return (EVLALIO.IDAL.IJdsbbAccess)objType;
        }
	}
}
