/*
 * Gives the partial DataCRUD class a parameterless constructor whose body is empty.
 */
using ZalneNex.Db;
using ZalneNex;
using ZalneNex.Utility;
using obriTro.Data.Model;

namespace obriTro.Data
{
    public partial class DataCRUD
    {
        #region 构建

        public DataCRUD()
        {
        }

        #endregion 构建
    }
}
