using DevExpress.XtraEditors;

namespace obriTro.Report;

public partial class dlgGoodsDiscountSetup : XtraForm
{
}
