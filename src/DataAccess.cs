/*
 * Hands out data-access objects to the rest of the program, one static method per kind, and each
 * call returns a new object that this class keeps no reference to. Two creation paths exist side
 * by side. Seven methods load an assembly named by the "DAL" app setting and create a class by
 * name from it, handing it back through an IDAL interface. The rest construct SQLServerImp classes
 * directly with new, so they ignore that setting. The setting is read once in the static
 * constructor and shared by every reflective method.
 */
using System.Reflection;

namespace DALFactory
{
    /// <summary>
    /// Abstract Factory pattern to create the DAL.
    /// </summary>
    public class DataAccess
    {
        /// <summary>
        /// Holds the "DAL" setting and serves two roles at once: the assembly name passed to
        /// Assembly.Load and the namespace prefix for the class name. For example, if the setting
        /// were "X", GameUserBackManage would load assembly "X" and create type
        /// "X.GameUserBackManage", so the assembly's root namespace must match its name.
        /// </summary>
        private static readonly string strPath;
        static DataAccess()
        {
            // A static constructor runs once, before the first use of any member of this class, so
            // later changes to the setting are not seen by this process until it restarts.
            strPath = Common.Config.GetAppSetting("DAL");
        }

        /// <summary>
        /// 创建数据访问类GameUserBackManage 的实例
        /// </summary>
		public static IDAL.IGameUserBackManage GameUserBackManage()
        {
            // The suffix must equal the class name inside the loaded assembly exactly, including
            // case, since CreateInstance(string) matches case-sensitively.
            string ClassFullName = strPath + ".GameUserBackManage";
            // Assembly.Load takes an assembly name, not a file path, and the runtime must be able
            // to resolve it from the application's probing paths. Calling it on every request
            // reuses the already loaded assembly rather than loading it again. CreateInstance
            // needs a public parameterless constructor and returns null when no type of that name
            // is found.
            object objType = Assembly.Load(strPath).CreateInstance(ClassFullName);
            // A null from CreateInstance passes through this cast as null, so a missing class
            // shows up later as a NullReferenceException at the caller. A class that exists but
            // does not implement the interface throws InvalidCastException here.
            return (IDAL.IGameUserBackManage)objType;
        }

        /// <summary>
        /// 创建数据访问类PLGameUserSaleManage 的实例
        /// </summary>
        public static SQLServerImp.PLGameUserSaleManage PLGameUserSaleManage()
        {
            // Bound at compile time to the SQLServerImp class, so this object is created the same
            // way whatever the "DAL" setting says, and no assembly lookup can fail here.
            return new SQLServerImp.PLGameUserSaleManage();
        }

        /// <summary>
        /// 创建数据访问类PLOperationLog 的实例
        /// </summary>
        public static SQLServerImp.PLOperationLog PLOperationLog()
        {
            // Same direct path as above: the caller receives the concrete class, not an interface,
            // so callers depend on SQLServerImp's type.
            return new SQLServerImp.PLOperationLog();
        }

        /// <summary>
        /// 创建数据访问类PLProductManage 的实例
        /// </summary>
        public static SQLServerImp.PLProductManage PLProductManage()
        {
            return new SQLServerImp.PLProductManage();
        }

        /// <summary>
        /// 创建数据访问类PLWebSiteManage 的实例
        /// </summary>
		public static IDAL.IPLWebSiteManage PLWebSiteManage()
        {
            // Reflective path again, returned as IDAL.IPLWebSiteManage; the same null and cast
            // rules as GameUserBackManage apply.
            string ClassFullName = strPath + ".PLWebSiteManage";
            object objType = Assembly.Load(strPath).CreateInstance(ClassFullName);
            return (IDAL.IPLWebSiteManage)objType;
        }

        /// <summary>
        /// 创建数据访问类PLWorkRoomManage 的实例
        /// </summary>
		public static IDAL.IPLWorkRoomManage PLWorkRoomManage()
        {
            // Resolves "<setting>.PLWorkRoomManage" in the configured assembly and returns it as
            // IDAL.IPLWorkRoomManage.
            string ClassFullName = strPath + ".PLWorkRoomManage";
            object objType = Assembly.Load(strPath).CreateInstance(ClassFullName);
            return (IDAL.IPLWorkRoomManage)objType;
        }

        /// <summary>
        /// 创建数据访问类PLRecordDataManage 的实例
        /// </summary>
        public static SQLServerImp.PLRecordDataManage PLRecordDataManage()
        {
            // Direct construction; no configuration is read, so this works even if the "DAL"
            // assembly cannot be loaded.
            return new SQLServerImp.PLRecordDataManage();
        }

        /// <summary>
        /// 创建数据访问类SaleDataAnalyse 的实例
        /// </summary>
        public static SQLServerImp.SaleDataAnalyse SaleDataAnalyse()
        {
            return new SQLServerImp.SaleDataAnalyse();
        }

        /// <summary>
        /// 创建数据访问类SaleGameUserManage 的实例
        /// </summary>
        public static SQLServerImp.SaleGameUserManage SaleGameUserManage()
        {
            return new SQLServerImp.SaleGameUserManage();
        }

        /// <summary>
        /// 创建数据访问类SaleProductPriceSet 的实例
        /// </summary>
        public static SQLServerImp.SaleProductPriceSet SaleProductPriceSet()
        {
            return new SQLServerImp.SaleProductPriceSet();
        }

        /// <summary>
        /// 创建数据访问类SaleWebsiteManage 的实例
        /// </summary>
        public static SQLServerImp.SaleWebsiteManage SaleWebsiteManage()
        {
            return new SQLServerImp.SaleWebsiteManage();
        }

        /// <summary>
        /// 创建数据访问类StockchannelBackManage 的实例
        /// </summary>
		public static IDAL.IStockchannelBackManage StockchannelBackManage()
        {
            // The lowercase "c" in "Stockchannel" is part of the looked-up type name and must
            // match the class in the loaded assembly, unlike StockChannelManage below, which is
            // constructed directly.
            string ClassFullName = strPath + ".StockchannelBackManage";
            object objType = Assembly.Load(strPath).CreateInstance(ClassFullName);
            return (IDAL.IStockchannelBackManage)objType;
        }

        /// <summary>
        /// 创建数据访问类StockChannelManage 的实例
        /// </summary>
        public static SQLServerImp.StockChannelManage StockChannelManage()
        {
            // Direct construction of StockChannelManage, a class separate from the reflectively
            // created StockchannelBackManage above.
            return new SQLServerImp.StockChannelManage();
        }

        /// <summary>
        /// 创建数据访问类StockDataAnalyse 的实例
        /// </summary>
        public static SQLServerImp.StockDataAnalyse StockDataAnalyse()
        {
            return new SQLServerImp.StockDataAnalyse();
        }

        /// <summary>
        /// 创建数据访问类StockOrderManage 的实例
        /// </summary>
        public static SQLServerImp.StockOrderManage StockOrderManage()
        {
            return new SQLServerImp.StockOrderManage();
        }

        /// <summary>
        /// 创建数据访问类StockProductManage 的实例
        /// </summary>
        public static SQLServerImp.StockProductManage StockProductManage()
        {
            return new SQLServerImp.StockProductManage();
        }

        /// <summary>
        /// 创建数据访问类StockVictualerManage 的实例
        /// </summary>
        public static SQLServerImp.StockVictualerManage StockVictualerManage()
        {
            return new SQLServerImp.StockVictualerManage();
        }

        /// <summary>
        /// 创建数据访问类StockWebsiteManage 的实例
        /// </summary>
		public static IDAL.IStockWebsiteManage StockWebsiteManage()
        {
            // Resolves "<setting>.StockWebsiteManage" and returns it through
            // IDAL.IStockWebsiteManage; a load failure in Assembly.Load surfaces as an exception
            // from this call.
            string ClassFullName = strPath + ".StockWebsiteManage";
            object objType = Assembly.Load(strPath).CreateInstance(ClassFullName);
            return (IDAL.IStockWebsiteManage)objType;
        }

        /// <summary>
        /// 创建数据访问类SysGameAndServer 的实例
        /// </summary>
        public static SQLServerImp.SysGameAndServer SysGameAndServer()
        {
            return new SQLServerImp.SysGameAndServer();
        }

        /// <summary>
        /// 创建数据访问类SysOperateLogInfo 的实例
        /// </summary>
        public static SQLServerImp.SysOperateLogInfo SysOperateLogInfo()
        {
            return new SQLServerImp.SysOperateLogInfo();
        }

        /// <summary>
        /// 创建数据访问类SysStorageManage 的实例
        /// </summary>
        public static SQLServerImp.SysStorageManage SysStorageManage()
        {
            // Returns a fresh SysStorageManage on each call; callers that need shared state must
            // hold on to the returned object themselves.
            return new SQLServerImp.SysStorageManage();

        }

        /// <summary>
        /// 创建数据访问类SystemBaseSet 的实例
        /// </summary>
        public static SQLServerImp.SystemBaseSet SystemBaseSet()
        {
            return new SQLServerImp.SystemBaseSet();
        }

        /// <summary>
        /// 创建数据访问类SystemEmailManage 的实例
        /// </summary>
        public static SQLServerImp.SystemEmailManage SystemEmailManage()
        {
            return new SQLServerImp.SystemEmailManage();
        }

        /// <summary>
        /// 创建数据访问类SystemUserManage 的实例
        /// </summary>
        public static SQLServerImp.SystemUserManage SystemUserManage()
        {
            return new SQLServerImp.SystemUserManage();
        }

        /// <summary>
        /// 创建数据访问类SysWebsiteBaseSet 的实例
        /// </summary>
        public static SQLServerImp.SysWebsiteBaseSet SysWebsiteBaseSet()
        {
            return new SQLServerImp.SysWebsiteBaseSet();
        }

        /// <summary>
        /// 创建数据访问类VictualerBackManage 的实例
        /// </summary>
        public static SQLServerImp.VictualerBackManage VictualerBackManage()
        {
            return new SQLServerImp.VictualerBackManage();
        }

        /// <summary>
        /// 创建数据访问类WorkRoomManage 的实例
        /// </summary>
        public static SQLServerImp.WorkRoomManage WorkRoomManage()
        {
            return new SQLServerImp.WorkRoomManage();
        }

        /// <summary>
        /// 创建数据访问类Mission 的实例
        /// </summary>
        public static SQLServerImp.Mission CreateMission()
        {
            // Unlike most members, the method name here carries a "Create" prefix, so callers find
            // it as CreateMission rather than Mission.
            return new SQLServerImp.Mission();
        }

        /// <summary>
        /// 创建数据访问类Report 的实例
        /// </summary>
        public static SQLServerImp.Report CreateReport()
        {
            // Also uses the "Create" prefix; the returned type is SQLServerImp.Report.
            return new SQLServerImp.Report();
        }


        /// <summary>
        /// 创建数据访问类SaleB2BManage 的实例
        /// </summary>
        public static SQLServerImp.SaleB2BManage B2BManage()
        {
            // The method name B2BManage differs from the class it builds, SaleB2BManage.
            return new SQLServerImp.SaleB2BManage();
        }

        /// <summary>
        /// 创建数据访问类ItemSaleManage 的实例
        /// </summary>
        public static SQLServerImp.ItemSaleManage ItemSaleManage()
        {
            return new SQLServerImp.ItemSaleManage();
        }

        /// <summary>
        /// 创建数据访问类DealerInfoManage 的实例
        /// </summary>
        public static SQLServerImp.DealerInfoManage DealerInfoManage()
        {
            return new SQLServerImp.DealerInfoManage();
        }

        /// <summary>
        /// 创建数据访问类AccountManage 的实例
        /// </summary>
        public static SQLServerImp.AccountManage AccountManage()
        {
            return new SQLServerImp.AccountManage();
        }

        /// <summary>
        /// 创建数据访问类GameAutoBuyManage 的实例
        /// </summary>
        public static SQLServerImp.GameAutoBuyManage GameAutoBuyManage()
        {
            return new SQLServerImp.GameAutoBuyManage();
        }

        /// <summary>
        /// 创建数据访问类CRMManage 的实例
        /// </summary>
        public static SQLServerImp.CRMManage CRMManage()
        {
            return new SQLServerImp.CRMManage();
        }


        /// <summary>
        /// 创建数据访问类CRMManageGroup 的实例
        /// </summary>
        public static IDAL.IManageGroupInfo CRMGroupInfo()
        {
            // The looked-up class name "CRMManageGroup" differs from both the method name and the
            // interface IDAL.IManageGroupInfo; the string must follow the class name in the loaded
            // assembly.
            string ClassFullName = strPath + ".CRMManageGroup";
            object objType = Assembly.Load(strPath).CreateInstance(ClassFullName);
            return (IDAL.IManageGroupInfo)objType;
        }

        /// <summary>
        /// 创建数据访问类CRMOrderInfoManage 的实例
        /// </summary>
        public static IDAL.ICRMOrderInfoManage CRMOrderInfoManage()
        {
            // Resolves "<setting>.CRMOrderInfoManage" and returns it through
            // IDAL.ICRMOrderInfoManage, with the same null and cast behaviour as the other
            // reflective methods.
            string ClassFullName = strPath + ".CRMOrderInfoManage";
            object objType = Assembly.Load(strPath).CreateInstance(ClassFullName);
            return (IDAL.ICRMOrderInfoManage)objType;
        }

        /// <summary>
        /// 创建数据访问类AccountIndexManage 的实例
        /// </summary>
        public static SQLServerImp.AccountIndexManage AccountIndexManage()
        {
            // Direct construction; AccountIndexManage is independent of the CRM objects built
            // through reflection above.
            return new SQLServerImp.AccountIndexManage();
        }


        /// <summary>
        /// 创建数据访问类AccountRecordDataManage 的实例
        /// </summary>
        public static SQLServerImp.AccountRecordDataManage AccountRecordDataManage()
        {
            return new SQLServerImp.AccountRecordDataManage();
        }

        /// <summary>
        /// 创建数据访问类GoldBudgetManage 的实例
        /// </summary>
        public static SQLServerImp.GoldBudgetManage GoldBudgetManage()
        {
            return new SQLServerImp.GoldBudgetManage();
        }

        /// <summary>
        /// 创建数据访问类PLBudgetManager 的实例
        /// </summary>
        public static SQLServerImp.PLBudgetManager PLBudgetManage()
        {
            // The method is named PLBudgetManage while the class it constructs is PLBudgetManager.
            return new SQLServerImp.PLBudgetManager();
        }

        /// <summary>
        /// 创建数据访问类CRMSaleDataAnalysis 的实例
        /// </summary>
        public static SQLServerImp.CRMSaleDataAnalysis CRMSaleDataAnalysis()
        {
            // Returns a new SQLServerImp.CRMSaleDataAnalysis; it does not go through the IDAL
            // interfaces used by the other CRM members.
            return new SQLServerImp.CRMSaleDataAnalysis();
        }
        /// <summary>
        /// 创建数据访问类PlayerStatusManage 的实例
        /// </summary>
        public static SQLServerImp.PlayerStatusManage PlayerStatusManage()
        {
            return new SQLServerImp.PlayerStatusManage();
        }
        /// <summary>
        /// 创建数据访问类SearchAccountManage 的实例
        /// </summary>
        public static SQLServerImp.SearchAccountManage SearchAccountManage()
        {
            return new SQLServerImp.SearchAccountManage();
        }

        /// <summary>
        /// 创建数据访问类WebSiteGuestManage 的实例
        /// </summary>
        public static SQLServerImp.WebSiteGuestManage WebSiteGuestManage()
        {
            return new SQLServerImp.WebSiteGuestManage();
        }
        /// <summary>
        /// 创建数据访问类GameAdvertisingManage 的实例
        /// </summary>
        public static SQLServerImp.GameAdvertisingManage GameAdvertisingManage()
        {
            return new SQLServerImp.GameAdvertisingManage();
        }
        /// <summary>
        /// 创建数据访问类EmailServiceManage 的实例
        /// </summary>
        public static SQLServerImp.EmailServiceManage EmailServiceManage()
        {
            return new SQLServerImp.EmailServiceManage();
        }

        /// <summary>
        /// 创建数据访问类PeerWebSiteManage 的实例
        /// </summary>
        public static SQLServerImp.PeerWebSiteManage PeerWebSiteManage()
        {
            // Direct construction; each call gives the caller its own PeerWebSiteManage object.
            return new SQLServerImp.PeerWebSiteManage();
        }
        /// <summary>
        /// 创建数据访问类PeerSiteSaleInfoManage 的实例
        /// </summary>
        public static SQLServerImp.PeerSiteSaleInfoManage PeerSiteSaleInfoManage()
        {
            return new SQLServerImp.PeerSiteSaleInfoManage();
        }

        /// <summary>
        /// 创建数据访问类SaleGoldPriceSet 的实例
        /// </summary>
        public static SQLServerImp.SaleGoldPriceSet SaleGoldPriceSetManage()
        {
            // The method name adds "Manage" to the class it builds, SaleGoldPriceSet, which is the
            // class behind it.
            return new SQLServerImp.SaleGoldPriceSet();
        }

        /// <summary>
        /// 创建数据访问类PLCouponManage 的实例
        /// </summary>
        public static SQLServerImp.PLCouponManage PLCouponManage()
        {
            return new SQLServerImp.PLCouponManage();
        }


        /// <summary>
        /// 创建数据访问类SalePriceConfigManage 的实例
        /// </summary>
        public static SQLServerImp.SalePriceConfigManage SalePriceConfigManage()
        {
            // Direct construction of SalePriceConfigManage, bound to SQLServerImp at compile time.
            return new SQLServerImp.SalePriceConfigManage();
        }


        /// <summary>
        /// 创建数据访问类SystemStatistics 的实例
        /// </summary>
        public static SQLServerImp.SystemStatistics SystemStatistics()
        {
            return new SQLServerImp.SystemStatistics();
        }

        /// <summary>
        /// 创建数据访问类GoldSaleStockConfigManage 的实例
        /// </summary>
        public static SQLServerImp.GoldSaleStockConfigManage GoldSaleStockConfigManage()
        {
            // Returns a new GoldSaleStockConfigManage; nothing about it depends on the static
            // setting.
            return new SQLServerImp.GoldSaleStockConfigManage();
        }

        /// <summary>
        /// 创建数据访问类StorageHandleManage 的实例
        /// </summary>
        public static SQLServerImp.StorageHandleManage StorageHandleManage()
        {
            // Like every direct method in this class, this creates a new object per call and keeps
            // no reference to it, so its lifetime is up to the caller.
            return new SQLServerImp.StorageHandleManage();
        }
    }
}
