using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalneNex;
using ZalneNex.Interface;

namespace obriTro.Member
{
    public partial class dlgMemberList : DevExpress.XtraEditors.XtraForm, IRefresh, IPrint, IExport
    {
        private void checkEdit1_CheckedChanged(object e, EventArgs f)
        {
            if (this.checkEdit1.Checked)
            {
                this.Filter();
                return;
            }
            if (this.checkEdit2.Checked)
            {
                this.Filter();
                return;
            }
            // With neither box ticked, checkEdit1 is ticked again so one filter always stays on, and no
            // filter runs here.
            this.checkEdit1.Checked = true;
        }

        private void checkEdit2_CheckedChanged(object e, EventArgs f)
        {
            if (this.checkEdit1.Checked)
            {
                this.Filter();
                return;
            }
            if (this.checkEdit2.Checked)
            {
                this.Filter();
                return;
            }
            // Same rule as the other handler, but checkEdit2 is the box ticked again.
            this.checkEdit2.Checked = true;
        }

        /// <summary>
        /// 获取选择的会员ID.
        /// </summary>
        /// <returns>会员ID</returns>
        public long GetSelectedMemberID()
        {
            DataRow selectedRow = (DataRow)gridView1.GetFocusedRow();
            // 0 means no row is focused.
            if (selectedRow == null)
                return 0;
            // The cast assumes the ID column holds a long; another type throws
            // InvalidCastException.
            return (long)selectedRow["ID"];
        }

        private void cmbMemberType_SelectedIndexChanged(object e, EventArgs f)
        {
            simpleButton2.PerformClick();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
