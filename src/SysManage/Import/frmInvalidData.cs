/*
 * Modal dialog that lists problem rows in a read-only grid and asks whether to go on importing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace obriTro.SysManage.Import
{
    /// <summary>
    /// 导入时的无效数据：列出有问题的行，由用户决定继续导入或取消
    /// </summary>
    public class frmInvalidData : XtraForm
    {
        private GridControl gridData;
        private GridView viewData;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        /// <summary>
        /// Binds the given table, shows the dialog and disposes it on return. It returns true only
        /// for 继续导入 (or Enter); 取消导入, Esc or closing the window give false.
        /// </summary>
        public static bool Show(DataTable dt)
        {
            using (frmInvalidData f = new frmInvalidData())
            {
                f.gridData.DataSource = dt;
                return f.ShowDialog() == DialogResult.OK;
            }
        }

        public frmInvalidData()
        {
            gridData = new GridControl { Dock = DockStyle.Fill };
            viewData = new GridView(gridData);
            gridData.MainView = viewData;
            viewData.OptionsBehavior.Editable = false;
            PanelControl panel = new PanelControl { Dock = DockStyle.Bottom, Height = 40 };
            btnOk = new SimpleButton { Text = "继续导入", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(8, 8), Size = new System.Drawing.Size(80, 25) };
            btnCancel = new SimpleButton { Text = "取消导入", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(94, 8), Size = new System.Drawing.Size(80, 25) };
            panel.Controls.AddRange(new Control[] { btnOk, btnCancel });
            // The grid is added before the bottom panel, so the panel docks first and the grid
            // fills the space above it.
            Controls.Add(gridData);
            Controls.Add(panel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(600, 400);
            StartPosition = FormStartPosition.CenterParent;
            Text = "无效数据";
        }
    }
}
