/*
 * Handles two buttons on the settlement dialog: one shows the sale details of the loaded
 * settlement, the other saves its ticket text to a file the user picks. Both show an error and
 * stop when no settlement is loaded or its ID is not positive.
 */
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
            if (m_settlement == null || m_settlement.ID <= 0) {
                PublicFunc.MsgError("请选择要查看的对象.");
                return;
            }
            ShowSaleDetail(m_settlement.ID);
        }

        private void btnExport_Click(object sender, EventArgs e) {
            if (m_settlement == null || m_settlement.ID <= 0) {
                PublicFunc.MsgError("请选择要导出的对象.");
                return;
            }
            // Export ends silently unless keE0OebgnQOtIvkGmKYt accepts the value returned by
            // nYBEYTbgNfxQmtD61qi8.
            if (!keE0OebgnQOtIvkGmKYt(nYBEYTbgNfxQmtD61qi8())) return;

            // The suggested name is the cashier field and a 14-digit timestamp joined by an
            // underscore.
            string sFileName=string.Format("{0}_{1}", m_settlement.收银员, DateTime.Now.ToString("yyyyMMddHHmmss"));
            // The ticket text is fetched before the dialog opens, so it is built even if the user
            // cancels.
            string sContent=(string)GetSettlementTicket(m_settlement.ID);

            SaveFileDialog dlg=new SaveFileDialog();
            SetFileName(dlg, sFileName);
            SetFilter(dlg, "所有文件|*.*");
            // Any result other than OK ends the export and no file is written.
            if (ShowSaveDialog(dlg) != DialogResult.OK) return;

            WriteFile(sContent, GetFileName(dlg));
        }

        #endregion
    }
}
