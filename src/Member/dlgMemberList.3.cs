using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalneNex;
using ZalneNex.Interface;
using ZalneNex.Report;
using obriTro.BLL;

namespace obriTro.Member
{
    public partial class dlgMemberList : DevExpress.XtraEditors.XtraForm, IRefresh, IPrint, IExport
    {
        private void YTDXnhpvb(object e, EventArgs f)
        {
            if (this.bfu.Checked)
            {
                this.Filter();
                return;
            }
            if (this.XgrbboZUbj.Checked)
            {
                this.Filter();
                return;
            }
            // With neither box ticked, bfu is ticked again so one filter always stays on, and no
            // filter runs here.
            this.bfu.Checked = true;
        }

        private void qJ7oRXsLj(object e, EventArgs f)
        {
            if (this.bfu.Checked)
            {
                this.Filter();
                return;
            }
            if (this.XgrbboZUbj.Checked)
            {
                this.Filter();
                return;
            }
            // Same rule as the other handler, but XgrbboZUbj is the box ticked again.
            this.XgrbboZUbj.Checked = true;
        }

        /// <summary>
        /// 获取选择的会员ID.
        /// </summary>
        /// <returns>会员ID</returns>
        public long GetSelectedMemberID()
        {
            DataRow selectedRow = (DataRow)xYHrV3ldP.GetFocusedRow();
            // 0 means no row is focused.
            if (selectedRow == null)
                return 0;
            // The cast assumes the ID column holds a long; another type throws
            // InvalidCastException.
            return (long)selectedRow[ColStr.ID];
        }

        private void DHi3i2s88(object e, EventArgs f)
        {
            KJdeBAiUc.PerformClick();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (fkRNw0KMR != null))
            {
                fkRNw0KMR.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
