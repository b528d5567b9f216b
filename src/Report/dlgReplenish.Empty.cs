using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;

namespace obriTro.Report
{
    public partial class dlgReplenish : DevExpress.XtraEditors.XtraForm
    {
	}
}
