/*
 * Starts a TCP remoting channel on a loopback port the system chooses, registers DataOperFactory
 * as a singleton well-known service, then gets a proxy to it from that channel's own URL, so each
 * factory call goes through the channel. It prints each result with the out error text beside it,
 * then the type names of objects made by the in-process factories.
 */
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Lifetime;
using DALFactory;

namespace Example
{
    /// <summary>
    /// Hosts DataOperFactory as a .NET Remoting service on 127.0.0.1, calls it back through the
    /// channel as a client would, and uses the factories in-process.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            // The four arguments go, in order, as DB account, user ID, password and user IP to
            // both CreateInstance and CreateFileOper.
            if (args.Length < 4)
            {
                Console.WriteLine("usage: Example.exe DBAccount UserID PassWord UserIP");
                return 1;
            }
            // Port 0 lets the system pick a free port, and bindTo keeps the listener on loopback.
            TcpChannel channel = new TcpChannel(new Hashtable { { "port", 0 }, { "bindTo", "127.0.0.1" } }, null, null);
            ChannelServices.RegisterChannel(channel, false);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(DataOperFactory), "DataOperFactory", WellKnownObjectMode.Singleton);
            DataOperFactory factory = (DataOperFactory)Activator.GetObject(typeof(DataOperFactory), channel.GetUrlsForUri("DataOperFactory")[0]);

            string error;
            Console.WriteLine("GetDBServerName: " + factory.GetDBServerName());
            Console.WriteLine("GetDatabaseConfig: " + factory.GetDatabaseConfig(out error) + error);
            Console.WriteLine("GetMSNPort: " + factory.GetMSNPort(out error) + error);
            Console.WriteLine("GetMSNTcpPort: " + factory.GetMSNTcpPort(out error) + error);
            Console.WriteLine("CreateInstance: " + Name(factory.CreateInstance(args[0], args[1], args[2], args[3], out error)) + " " + error);
            Console.WriteLine("CreateFileOper: " + Name(factory.CreateFileOper(args[0], args[1], args[2], args[3], out error)) + " " + error);
            // The lease is read through the proxy, so it is the lifetime service of the
            // server-side singleton.
            Console.WriteLine("InitialLeaseTime: " + ((ILease)factory.GetLifetimeService()).InitialLeaseTime);

            Console.WriteLine("DataAccess.PLOperationLog: " + Name(DataAccess.PLOperationLog()));
            Console.WriteLine("DataAccess.GameUserBackManage: " + Name(DataAccess.GameUserBackManage()));
            Console.WriteLine("JdsbbFactory.Create: " + Name(JdsbbFactory.Create()));
            return 0;
        }

        /// <summary>
        /// Gives the runtime type's full name, or "null" when a factory returned nothing.
        /// </summary>
        static string Name(object instance)
        {
            return instance == null ? "null" : instance.GetType().FullName;
        }
    }
}
