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
