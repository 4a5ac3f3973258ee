namespace SQLServerImp
{
    // The classes that the factories load by name when the DAL setting is SQLServerImp: the
    // look-up is case-sensitive, so the names stay exactly as the factories spell them.
    public class GameUserBackManage : IDAL.IGameUserBackManage { }
    public class PLWebSiteManage : IDAL.IPLWebSiteManage { }
    public class PLWorkRoomManage : IDAL.IPLWorkRoomManage { }
    public class StockchannelBackManage : IDAL.IStockchannelBackManage { }
    public class StockWebsiteManage : IDAL.IStockWebsiteManage { }
    public class CRMManageGroup : IDAL.IManageGroupInfo { }
    public class CRMOrderInfoManage : IDAL.ICRMOrderInfoManage { }

    public class jdsbb : EVLALIO.IDAL.IJdsbbAccess { }
    public class evlalio_yzcpcz : EVLALIO.IDAL.IYzcpczAccess { }
    public class evlalio_yzcplx : EVLALIO.IDAL.IYzcplxAccess { }
    public class evlalio_yzcpsbjl : EVLALIO.IDAL.IYzcpsbjlAccess { }
    public class evlalio_yzcpscyqb : EVLALIO.IDAL.IYzcpscyqbAccess { }
}
