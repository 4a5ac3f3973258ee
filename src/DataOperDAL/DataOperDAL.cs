using System;
using IDAL;

namespace DataOperDAL
{
    // The remote data-access classes that DataOperFactory hands to its clients, one for each
    // database type of AccountList.xml.
    public class SqlServerDAL : MarshalByRefObject, IDataOper
    {
        public SqlServerDAL(string DBAccount, string UserID, string PassWord, string UserIP, bool IsConfig) { }
    }

    public class OracleDAL : MarshalByRefObject, IDataOper
    {
        public OracleDAL(string DBAccount, string UserID, string PassWord, string UserIP, bool IsConfig) { }
    }

    public class MySqlDAL : MarshalByRefObject, IDataOper
    {
        public MySqlDAL(string DBAccount, string UserID, string PassWord, string UserIP, bool IsConfig) { }
    }

    public class FileOper : MarshalByRefObject, IFileOper
    {
        public FileOper(string DBAccount, string UserID, string PassWord, string UserIP) { }
    }
}
