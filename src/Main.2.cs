using ZalneNex;
using ZalneNex.Work;
using ZalneNex.Data;
using ZalneNex.Db.SQLite;
using System.Data.SQLite;
using ZalneNex.Dev.OSObject;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Tile;
using ZalneNex.Dev.Data.DevExpress.XtraGrid;
using log4net;
using System.Management;

namespace obriTro
{
    public partial class Main : DevExpress.XtraBars.Ribbon.RibbonForm
    {
    }
}
