using System;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using obriTro.Data;
using obriTro.Data.Model;
using ZalneNex.Dev;
using DevExpress.XtraTab;
using obriTro.Temp;
using ZalneNex.Utility;
using ZalneNex.Db;

namespace obriTro.Basic {
    public partial class dlgSettlement : dlgBaseAddEdit {
        #region 内部操作
        private void btnViewSaling_Click(object e, EventArgs f) {
            // A null record or an ID of zero or less means no saved settlement exists yet.
            if (TyhbVPHkq9 == null || TyhbVPHkq9.ID <= 0) {
                PublicFunc.MsgError("请选择要查看的对象.");
                return;
            }
            bdf(TyhbVPHkq9.ID);
        }

        private void btnExport_Click(object sender, EventArgs e) {
            if (TyhbVPHkq9 == null || TyhbVPHkq9.ID <= 0) {
                PublicFunc.MsgError("请选择要导出的对象.");
                return;
            }
            if (!keE0OebgnQOtIvkGmKYt(nYBEYTbgNfxQmtD61qi8())) return;

            // The default name is the cashier plus the time to the second, so repeated exports of
            // one shift get distinct names.
            string sFileName=string.Format("{0}_{1}", TyhbVPHkq9.收银员, DateTime.Now.ToString("yyyyMMddHHmmss"));
            string sContent=(string)bdg(TyhbVPHkq9.ID);

            SaveFileDialog dlg=new SaveFileDialog();
            Q0PFkLbgcrPFx8EuGflS(dlg, sFileName);
            gala4Ibg7Q4bUyqROcYe(dlg, "所有文件|*.*");
            // Cancelling writes nothing.
            if (bdh(dlg) != DialogResult.OK) return;

            qN6JFQbgqBNK0pJDMR3Q(sContent, QYoVbJbgE9D0f0LTW9J3(dlg));
        }

        #endregion
    }
}
