/*
 * Serves database-access objects and server settings to remote callers: as a MarshalByRefObject it
 * is reached across the remoting boundary, and its lease settings decide how long an idle instance
 * stays alive. Each public method catches its own errors, returns null and passes the text back
 * through an out parameter. CreateInstance reads the account's database type from configuration
 * and builds the SQL Server, Oracle or MySQL implementation.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Diagnostics;
using System.Runtime.Remoting.Lifetime;
using System.Net;
using IDAL;
using DataOperDAL;

namespace DALFactory
{
	public class DataOperFactory:MarshalByRefObject
	{
		/// <summary>
		/// Cached port strings are static, so every instance shares them; an empty string means
		/// "not read yet", and GetKeyValue is called again while the cached value stays empty.
		/// </summary>
		private static string m_MsnUdpPort="";
		private static string m_MsnTcpPort="";

		public string  GetDatabaseConfig(out string ErrorMessage )
		{
			string ConfigString="";
			try
			{
				// When no account list is wanted, callers get an empty configuration element
				// instead of null.
				if(ConfigTool.AsapConfigInfo.IsReturnAccountList())
				{
					ConfigString = ConfigTool.AsapConfigInfo.InitAccountList();
				}
				else
				{
                    ConfigString=@"
                            <configuration>

                            </configuration>";
			}
				ErrorMessage=null;
				return ConfigString;
			}
			catch(Exception ex)
			{
				ErrorMessage=ex.Message;
				ConfigTool.WinEventLog.SaveLog("得到服务器配置时出错:"+ex.Message,EventLogEntryType.Error,null);
				return null;
			}
		}

		public string GetMSNPort(out string ErrMessage)
		{
			try
			{
				if( m_MsnUdpPort=="")
				{
					m_MsnUdpPort=ConfigTool.AsapConfigInfo.GetKeyValue("MsnPort");
				}
				ErrMessage=null;
				return m_MsnUdpPort;
			}
			catch(Exception ex)
			{
				ErrMessage=ex.Message;
				ConfigTool.WinEventLog.SaveLog("得到MSN的UDP端口出错:"+ex.Message,EventLogEntryType.Error,null);
				return null;
			}
		}

		public string GetMSNTcpPort(out string ErrMessage)
		{
			try
			{
				if( m_MsnTcpPort=="")
				{
					m_MsnTcpPort=ConfigTool.AsapConfigInfo.GetKeyValue("MsnTcpPort");
				}
				ErrMessage=null;
				return m_MsnTcpPort;
			}
			catch(Exception ex)
			{
				ErrMessage=ex.Message;
				ConfigTool.WinEventLog.SaveLog("得到MSN的TCP端口出错:"+ex.Message,EventLogEntryType.Error,null);
				return null;
			}
		}
		/// <summary>
		/// Callers that do not pass IsConfig get false.
		/// </summary>
		public IDataOper CreateInstance(string DBAccount,string UserID,string PassWord,string UserIP,out string ErrMessage)
		{
            return CreateInstance(DBAccount, UserID, PassWord, UserIP, false, out ErrMessage);
        }

        public IDataOper CreateInstance(string DBAccount, string UserID, string PassWord, string UserIP, bool IsConfig, out string ErrMessage)
        {
            try
            {
                IDataOper Instance = GetDataOper(DBAccount, UserID, PassWord, UserIP, IsConfig);
                ErrMessage = null;
                return Instance;
            }
            catch (Exception ex)
            {
                // GetDataOper has already logged the error or paused by this point, so this catch
                // only turns the exception into ErrMessage and a null result.
                ErrMessage = ex.Message;
                return null;
            }
        }

		private static IDataOper GetDataOper(string DBAccount,string UserID,string PassWord,string UserIP,bool IsConfig)
		{
			IDataOper Instance=null;

			try
			{
				// The account's stored type number is cast to the enum; any number without a case
				// falls to the default branch.
				int DatabaseType=ConfigTool.AsapConfigInfo.GetDataBaseType(DBAccount);
				switch	((ConfigTool.AsapConfigInfo.enumDatabaseType)DatabaseType)
				{
					case ConfigTool.AsapConfigInfo.enumDatabaseType.SqlServer:
						Instance = new SqlServerDAL(DBAccount,UserID,PassWord,UserIP,IsConfig);
						break;

					case ConfigTool.AsapConfigInfo.enumDatabaseType.Oracle:
						Instance = new OracleDAL(DBAccount,UserID,PassWord,UserIP,IsConfig);
						break;

					case ConfigTool.AsapConfigInfo.enumDatabaseType.MySql:
						Instance = new MySqlDAL(DBAccount,UserID,PassWord,UserIP,IsConfig);
						break;

					// An unknown database type is thrown; the catch below logs it, and the caller gets a
					// null instance with the type in ErrMessage.
					default:
						throw new Exception("数据库类型不正确:"+DatabaseType);
				}
				return Instance;
			}
			catch(Exception ex)
			{
			    // A message containing the wrong-password text is not written to the event log.
			    // Instead the thread waits one second before rethrowing, which slows repeated
			    // login attempts.
			    if(ex.Message.IndexOf("密码错误") < 0)
			    {
				    ConfigTool.WinEventLog.SaveLog("创建远程数据访问类实例时出错:"+ex.Message,EventLogEntryType.Error,null);
                }
                else
                {
                    Thread.Sleep(1000);   //密码错误尝试等待1秒再试
                }
				throw ex;
			}
		
		}

		/// <summary>
		/// Returns the host name of the process running this object, which is the server's name
		/// when the object is called remotely.
		/// </summary>
		public string GetDBServerName()
		{
			return Dns.GetHostName();
		}

		public override object InitializeLifetimeService()
		{
			ILease lease=(ILease)base.InitializeLifetimeService();
			// Lease times can only be set while the lease is still Initial. The object then lives
			// one minute, and each call keeps at least 20 seconds left on the lease.
			if(lease.CurrentState==LeaseState.Initial)
			{
				lease.InitialLeaseTime=TimeSpan.FromMinutes(1);
				lease.RenewOnCallTime=TimeSpan.FromSeconds(20);
			}
			return lease;
		}

		#region IDAL.IFileOper 成员

		public IFileOper CreateFileOper(string DBAccount, string UserID, string PassWord, string UserIP, out string ErrMessage)
		{
			try
			{
				// ErrMessage is cleared before construction, so a constructor exception replaces
				// it in the catch, and that failure is not logged.
				ErrMessage=null;
				return new FileOper (DBAccount,UserID,PassWord,UserIP);
			}
			catch(Exception ex)
			{
				ErrMessage=ex.Message;
				return null;
			}
		}

		#endregion
	}
}
