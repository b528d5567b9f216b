using ZalneNex.Db.YTSqlite;
using System.Data.SQLite;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Designer;
using DevExpress.XtraPrintingLinks;
using ZalneNex.Db.YTMySQL;
using obriTro.Temp;
using obriTro.Frms;
using ZalneNex;
using briledorJxcEasy.Class;
using Srvtools;
using System.Data.SqlClient;//数据库级的连接用此命名空间
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Paint;
using DevExpress.XtraEditors.Drawing;
using DevExpress.Data.Filtering;

namespace obriTro.Basic
{
    /// <summary>
    /// 商品类型
    /// </summary>
    public partial class dlgGoodsType : dlgBaseAddEdit
    {

       
    }
}
