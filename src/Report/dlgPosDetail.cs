using System.Windows.Forms;
using ZalneNex;
using ZalneNex.Db;
using ZalneNex.Dev;
using ZalneNex.IO;
using ZalneNex.Interface;
using ZalneNex.MsgBox;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using obriTro.Property;
using siduan = obriTro.Property.siduan;
using obriTro.TimeCtrl;
using DevExpress.Data;
namespace obriTro.Report
{
    public partial class dlgPosDetail : DevExpress.XtraEditors.XtraForm, IRefresh, IPrint, IExport
    {

    }
}
