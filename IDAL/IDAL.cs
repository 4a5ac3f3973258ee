namespace IDAL
{
    /// <summary>
    /// The data-access interfaces that DALFactory returns; nothing calls a member of them yet.
    /// </summary>
    public interface IGameUserBackManage { }
    public interface IPLWebSiteManage { }
    public interface IPLWorkRoomManage { }
    public interface IStockchannelBackManage { }
    public interface IStockWebsiteManage { }
    public interface IManageGroupInfo { }
    public interface ICRMOrderInfoManage { }

    /// <summary>
    /// Remote database and file access handed out by DataOperFactory.
    /// </summary>
    public interface IDataOper { }
    public interface IFileOper { }
}

namespace EVLALIO.IDAL
{
    public interface IJdsbbAccess { }
    public interface IYzcpczAccess { }
    public interface IYzcplxAccess { }
    public interface IYzcpsbjlAccess { }
    public interface IYzcpscyqbAccess { }
}
