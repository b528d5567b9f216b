using System;
using System.Data;
using System.Runtime.CompilerServices;

namespace obriTro.Data.Model
{
    /// <summary>
    /// One stock count record. The strings start empty and both times start at now, so a new count
    /// is never null-valued.
    /// </summary>
    public class StocktakingInfo
    {
        public long ID;
        public string 编号;
        public string 收银员;
        public DateTime 开始时间;
        public DateTime 结束时间;
        public double 盈亏数量;
        public string 备注;
        public long 类型;
        public DataTable data;
        
        /// <summary>
        /// The stocktaking record with the given ID, null when there is none.
        /// </summary>
        public static StocktakingInfo Load(long nID)
        {
            return DataCRUD.GetStocktakingInfo(nID);
        }

        /// <summary>
        /// Saves a new, empty stocktaking of the current user and returns its ID (0 on failure).
        /// </summary>
        public static long GenStockTakingID()
        {
            StocktakingInfo info = new StocktakingInfo();
            info.编号 = DataCRUD.GetNewStocktakingNo();
            info.收银员 = DataUser.CurrentUser.姓名;
            info.data = new DataTable();
            return DataCRUD.SaveStocktaking(info) ? info.ID : 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StocktakingInfo()
        {
            编号 = "";
            收银员 = "";
            开始时间 = DateTime.Now;
            结束时间 = DateTime.Now;
            备注 = "";
        }
    }
}
