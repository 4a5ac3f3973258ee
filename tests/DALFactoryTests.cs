/*
 * Checks the DAL factories inside two separate AppDomains, each with its own base directory and
 * .config. One domain uses the output directory's shipped settings, and the other uses a copy
 * whose AccountList.xml and settings are replaced. Host carries each closure into its domain and
 * runs it there, so static caches and settings reads stay per domain. Event-log writes go to files
 * under a per-run temp folder, and tests count those files before and after a call to see how many
 * entries it logged.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Lifetime;
using System.Xml;
using DataOperDAL;
using Xunit;

namespace DALFactory.Tests
{
    /// <summary>
    /// Runs code in an AppDomain that runs this assembly as its program, with the settings of
    /// DALFactory.Tests.exe.config in baseDir, as a host program's do: Mono's test host ignores the
    /// test assembly's own .config, and once System.Web starts Mono reads the settings from the
    /// .config of the domain's program.
    /// </summary>
    public class Host : MarshalByRefObject
    {
        /// <summary>
        /// Empty entry point that ExecuteAssembly needs, so that this assembly can become the
        /// domain's program.
        /// </summary>
        public static void Main()
        {
        }

        public static Host In(string baseDir)
        {
            string program = Path.Combine(baseDir, "DALFactory.Tests.exe");
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = baseDir, ConfigurationFile = program + ".config" };
            AppDomain domain = AppDomain.CreateDomain(baseDir, null, setup);
            domain.ExecuteAssembly(program);
            // Host derives from MarshalByRefObject, so this is a proxy and calls to Run execute in
            // the new domain.
            return (Host)domain.CreateInstanceAndUnwrap(typeof(Host).Assembly.FullName, typeof(Host).FullName);
        }

        /// <summary>
        /// The delegate and its result cross the domain boundary, so both must be serializable or
        /// marshal-by-reference; the results used here are strings, string arrays and remote
        /// proxies.
        /// </summary>
        public object Run(Func<object> body)
        {
            return body();
        }

        public static string Names(params object[] objects)
        {
            return string.Join(" ", objects.Select(o => o == null ? "null" : o.GetType().Name));
        }

        /// <summary>
        /// Builds all five EVLALIO objects twice and compares them pairwise with SequenceEqual,
        /// which for these classes is reference equality and counts two nulls as equal. The result
        /// is the type names plus " same" when the second round gave the very same objects.
        /// </summary>
        public static object CreateEvlalioTwice()
        {
            Func<object[]> create = () => new object[] { JdsbbFactory.Create(), YzcpczFactory.Create(),
                YzcplxFactory.Create(), YzcpsbjlFactory.Create(), YzcpscyqbFactory.Create() };
            object[] first = create();
            return Names(first) + (first.SequenceEqual(create()) ? " same" : " new");
        }

        /// <summary>
        /// Publishes the factory from inside the domain that runs this and returns its URL; the
        /// channel stays registered for the life of that domain.
        /// </summary>
        public static object OverTcp()
        {
            TcpChannel channel = new TcpChannel(new Hashtable { { "port", 0 }, { "bindTo", "127.0.0.1" } }, null, null);
            ChannelServices.RegisterChannel(channel, false);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(DataOperFactory), "DataOperFactory", WellKnownObjectMode.Singleton);
            return channel.GetUrlsForUri("DataOperFactory")[0];
        }
    }

    public class DALFactoryTests
    {
        static readonly string Output = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// A fresh folder for each run, so event-log files from earlier runs are never counted.
        /// </summary>
        static readonly string Temp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dalfactory-tests-" + Guid.NewGuid())).FullName;
        // App.config (DAL=SQLServerImp, the MSN ports, IsReturnAccountList=true) and the shipped AccountList.xml.
        static readonly Host Configured;
        static readonly DataOperFactory Factory;
        // DAL names an assembly without the EVLALIO classes, IsReturnAccountList is off and the
        // only account has an unknown database type number.
        static readonly Host Misconfigured;
        static readonly DataOperFactory MisconfiguredFactory;

        static DALFactoryTests()
        {
            // Set before either domain is created, so both write their event-log entries as files
            // under Temp.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(Temp, "eventlog"));
            Configured = Host.In(Output);
            Factory = (DataOperFactory)Configured.Run(() => new DataOperFactory());
            string dir = Directory.CreateDirectory(Path.Combine(Temp, "misconfigured")).FullName;
            // The copy holds every built assembly so the second domain loads the same code; only
            // AccountList.xml and the .config are overwritten next.
            foreach (string file in Directory.GetFiles(Output))
            {
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            }
            // One account whose type number, 7, CreateInstance rejects, as a test below asserts.
            File.WriteAllText(Path.Combine(dir, "AccountList.xml"),
                "<configuration><DBAccount Name=\"OddDB\" DatabaseType=\"7\" /></configuration>");
            // DAL points at the IDAL assembly, which has the interfaces but none of the EVLALIO
            // classes, so lookups by class name there find nothing.
            File.WriteAllText(Path.Combine(dir, "DALFactory.Tests.exe.config"), "<configuration><appSettings>" +
                "<add key=\"DAL\" value=\"IDAL\" /><add key=\"IsReturnAccountList\" value=\"false\" />" +
                "</appSettings></configuration>");
            Misconfigured = Host.In(dir);
            MisconfiguredFactory = (DataOperFactory)Misconfigured.Run(() => new DataOperFactory());
        }

        /// <summary>
        /// Each entry is one file in the Application folder; a missing folder means nothing has
        /// been logged yet.
        /// </summary>
        static string[] LogEntries()
        {
            string log = Path.Combine(Temp, "eventlog", "Application");
            return Directory.Exists(log) ? Directory.GetFiles(log).Select(File.ReadAllText).ToArray() : new string[0];
        }

        [Fact]
        public void DataCacheStoresAndFetchesByBothPairsOfNames()
        {
            // Both pairs of method names are used; a key never stored reads back as null from
            // either getter.
            object stored = new object();
            DataCache.SetCache("first pair", stored);
            DataCache.setCache("second pair", "value");
            Assert.Same(stored, DataCache.GetCache("first pair"));
            Assert.Equal("value", DataCache.getCache("second pair"));
            Assert.Null(DataCache.GetCache("never stored"));
            Assert.Null(DataCache.getCache("never stored"));
        }

        [Fact]
        public void SqlServerMethodsReturnANewInstanceOfTheirClass()
        {
            // Calls each public static DataAccess method whose return type is in SQLServerImp
            // twice; a method passes when its first result has exactly that type and is a
            // different object from its second.
            object results = Configured.Run(() => typeof(DataAccess).GetMethods(BindingFlags.Public | BindingFlags.Static)
                .Where(m => m.ReturnType.Namespace == "SQLServerImp")
                .Select(m =>
                {
                    object first = m.Invoke(null, null);
                    return first.GetType() == m.ReturnType && first != m.Invoke(null, null) ? "new" : m.Name;
                })
                .ToArray());
            // Pins the number of such methods at 48; a method that fails shows its name instead of
            // "new".
            Assert.Equal(Enumerable.Repeat("new", 48), (string[])results);
        }

        [Fact]
        public void ConfiguredMethodsLoadTheirClassFromTheDalAssembly()
        {
            // Names come back in argument order, so CRMGroupInfo is expected to give
            // CRMManageGroup.
            Assert.Equal("GameUserBackManage PLWebSiteManage PLWorkRoomManage StockchannelBackManage " +
                "StockWebsiteManage CRMManageGroup CRMOrderInfoManage",
                Configured.Run(() => Host.Names(DataAccess.GameUserBackManage(), DataAccess.PLWebSiteManage(),
                    DataAccess.PLWorkRoomManage(), DataAccess.StockchannelBackManage(), DataAccess.StockWebsiteManage(),
                    DataAccess.CRMGroupInfo(), DataAccess.CRMOrderInfoManage())));
        }

        [Fact]
        public void EvlalioFactoriesHandOutOneCachedInstanceOrNull()
        {
            Assert.Equal("jdsbb evlalio_yzcpcz evlalio_yzcplx evlalio_yzcpsbjl evlalio_yzcpscyqb same",
                Configured.Run(Host.CreateEvlalioTwice));
            int logged = LogEntries().Length;
            // With the IDAL assembly every factory gives null, on both rounds.
            Assert.Equal("null null null null null same", Misconfigured.Run(Host.CreateEvlalioTwice));
            string[] entries = LogEntries();
            // Ten new entries across the ten failed calls, one of which names the class it looked
            // for.
            Assert.Equal(logged + 10, entries.Length);
            Assert.Contains(entries, e => e.Contains("IDAL.evlalio_yzcpscyqb"));
        }

        [Fact]
        public void GetDatabaseConfigGivesTheAccountListOnlyWhenSetTo()
        {
            string error;
            // With IsReturnAccountList set to true, the file text comes back unchanged and error
            // stays null.
            Assert.Equal(File.ReadAllText(Path.Combine(Output, "AccountList.xml")), Factory.GetDatabaseConfig(out error));
            Assert.Null(error);
            XmlDocument empty = new XmlDocument();
            // With the setting off, the result is an empty configuration element instead of the
            // account list.
            empty.LoadXml(MisconfiguredFactory.GetDatabaseConfig(out error));
            Assert.Equal("configuration", empty.DocumentElement.Name);
            Assert.False(empty.DocumentElement.HasChildNodes);
        }

        [Fact]
        public void MsnPortsComeFromTheSettings()
        {
            string error;
            // 8000 and 8001 are the values in the test App.config.
            Assert.Equal("8000", Factory.GetMSNPort(out error));
            Assert.Equal("8001", Factory.GetMSNTcpPort(out error));
        }

        [Fact]
        public void CreateInstanceFitsTheAccountsDatabaseType()
        {
            string error;
            Assert.IsType<SqlServerDAL>(Factory.CreateInstance("SqlServerDB", "user", "password", "127.0.0.1", out error));
            // The Oracle account goes through the overload that takes a trailing bool.
            Assert.IsType<OracleDAL>(Factory.CreateInstance("OracleDB", "user", "password", "127.0.0.1", true, out error));
            Assert.IsType<MySqlDAL>(Factory.CreateInstance("MySqlDB", "user", "password", "127.0.0.1", out error));
            Assert.Null(error);
        }

        [Fact]
        public void CreateInstanceLogsAnUnknownAccountOrDatabaseType()
        {
            string error;
            int logged = LogEntries().Length;
            // An unknown account name gives null, and the name appears in error.
            Assert.Null(Factory.CreateInstance("NoSuchDB", "user", "password", "127.0.0.1", out error));
            Assert.Contains("NoSuchDB", error);
            // A known account with an unsupported type number gives null and an error that ends
            // with that number.
            Assert.Null(MisconfiguredFactory.CreateInstance("OddDB", "user", "password", "127.0.0.1", out error));
            Assert.Equal("数据库类型不正确:7", error);
            string[] entries = LogEntries();
            // Exactly two new entries, one for each failed call.
            Assert.Equal(logged + 2, entries.Length);
            Assert.Contains(entries, e => e.Contains("NoSuchDB"));
            Assert.Contains(entries, e => e.Contains("数据库类型不正确:"));
        }

        [Fact]
        public void CreateFileOperGivesAFileOper()
        {
            string error;
            Assert.IsType<FileOper>(Factory.CreateFileOper("SqlServerDB", "user", "password", "127.0.0.1", out error));
            Assert.Null(error);
        }

        [Fact]
        public void GetDBServerNameIsThisMachinesHostName()
        {
            Assert.Equal(Dns.GetHostName(), Factory.GetDBServerName());
        }

        [Fact]
        public void ClientsReachTheFactoryOverTcpWithAOneMinuteLease()
        {
            // The service lives in the configured domain while the client channel and proxy are
            // made here in the test domain, so calls really cross TCP.
            string url = (string)Configured.Run(Host.OverTcp);
            ChannelServices.RegisterChannel(new TcpClientChannel(), false);
            DataOperFactory remote = (DataOperFactory)Activator.GetObject(typeof(DataOperFactory), url);
            string error;
            Assert.IsType<SqlServerDAL>(remote.CreateInstance("SqlServerDB", "user", "password", "127.0.0.1", out error));
            Assert.Equal(TimeSpan.FromMinutes(1), ((ILease)remote.GetLifetimeService()).InitialLeaseTime);
        }
    }
}
