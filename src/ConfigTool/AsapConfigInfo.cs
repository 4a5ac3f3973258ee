using System;
using System.IO;
using System.Xml;

namespace ConfigTool
{
    /// <summary>
    /// The server's settings and its list of DB accounts, AccountList.xml in the program's base
    /// directory.
    /// </summary>
    public static class AsapConfigInfo
    {
        public enum enumDatabaseType { SqlServer, Oracle, MySql }

        public static string GetKeyValue(string key)
        {
            return Common.Config.GetAppSetting(key);
        }

        public static bool IsReturnAccountList()
        {
            return GetKeyValue("IsReturnAccountList") == "true";
        }

        public static string InitAccountList()
        {
            return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AccountList.xml"));
        }

        /// <summary>
        /// The database type number of the named DB account; throws when no account has that name.
        /// </summary>
        public static int GetDataBaseType(string DBAccount)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(InitAccountList());
            foreach (XmlElement account in doc.DocumentElement.GetElementsByTagName("DBAccount"))
            {
                if (account.GetAttribute("Name") == DBAccount)
                {
                    return int.Parse(account.GetAttribute("DatabaseType"));
                }
            }
            throw new Exception("数据库帐号不存在:" + DBAccount);
        }
    }
}
