using System;
using System.Windows.Forms;

namespace obriTro.Report {
    public partial class dlgGoodsOutDetail : DevExpress.XtraEditors.XtraForm, ZalneNex.Interface.IRefresh, ZalneNex.Interface.IPrint, ZalneNex.Interface.IExport {
        private void Mvxwpdn5B(object e, EventArgs f) {
            // Clear ank while the date editors are set, so handlers gated on it do not refresh
            // once per date change. It is put back only if it was set on entry, and one refresh
            // runs at the end.
            bool savedFlag = ank;
            if (savedFlag) {
                ank = false;
            }
            string period = bTOLM6SkH.Text;
            switch (period) {
            case "今天":
                bfsI875Zv.DateTime = Pyd33ukVK.DateTime = DateTime.Now;
                break;
            case "最近30天":
                bfsI875Zv.DateTime = DateTime.Now.AddDays(-30);
                Pyd33ukVK.DateTime = DateTime.Now;
                break;
            case "本月":
                bfsI875Zv.DateTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-01"));
                // The last day of the month is the first of the next month minus one day. For
                // example, Feb 1 becomes Feb 29 in a leap year.
                Pyd33ukVK.DateTime = bfsI875Zv.DateTime.AddMonths(1).AddDays(-1);
                break;
            case "上月":
                bfsI875Zv.DateTime = DateTime.Parse(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-1"));
                Pyd33ukVK.DateTime = bfsI875Zv.DateTime.AddMonths(1).AddDays(-1);
                break;
            case "本季度":
                DateTime toDay = DateTime.Now;
                // This is the first month of the current quarter. For example, month 8 gives
                // (8-1)/3*3+1 = 7.
                int toDayMonth = (toDay.Month - 1) / 3 * 3 + 1;
                DateTime month = DateTime.Now;
                // The month goes through a "#" placeholder and is inserted afterwards, so the
                // number is not read as a format specifier. Month 7 yields "yyyy-7-1" with the
                // year filled in, which DateTime.Parse accepts.
                string dateString = month.ToString("yyyy-#-1").Replace("#", toDayMonth.ToString());
                bfsI875Zv.DateTime = DateTime.Parse(dateString);
                // The quarter end is the start plus three months minus one day. For example, Jul 1
                // becomes Sep 30.
                Pyd33ukVK.DateTime = bfsI875Zv.DateTime.AddMonths(3).AddDays(-1);
                break;
            case "本年":
                bfsI875Zv.DateTime = DateTime.Parse(DateTime.Now.ToString("yyyy-01-01"));
                Pyd33ukVK.DateTime = bfsI875Zv.DateTime.AddYears(1).AddDays(-1);
                break;
            case "自定义":
                break;
            }
            // The state of both date editors follows whether the period text equals "自定义". That
            // choice keeps the dates the user typed.
            aom(bfsI875Zv, gqQsrYbVVsLhAS8JegxW(bTOLM6SkH.Text, "自定义"));
            aom(Pyd33ukVK, gqQsrYbVVsLhAS8JegxW(bTOLM6SkH.Text, "自定义"));
            if (savedFlag) {
                ank = true;
            }
            RefreshTheData(null, EventArgs.Empty);
        }

        private void nVYgTIAFJ(object e, EventArgs f) {
            // The fields are reset with ank cleared so each edit does not trigger its own refresh.
            // A single refresh follows.
            ank = false;
            cXx4ou3pA.Text = "";
            owQSkpqg4.Text = "";
            F2SxiR2T2.Text = "";
            anc.Text = "";
            GBda4Al1q.Text = "";
            ysw53yAcG.EditValue = null;
            bTOLM6SkH.Text = "客户";
            ank = true;
            RefreshTheData(null, EventArgs.Empty);
        }

        private void YBpKUi1v9(object e, EventArgs f) {
            Filter();
        }

        private void vEqi692qa(object e, EventArgs f) {
            string @string = "";
            var dataRow = qSKmwhOWO.GetFocusedDataRow();
            // With no focused row, an empty ProID string is passed on.
            if (dataRow != null) {
                @string = dataRow["ProID"].ToString();
            }
            ycuJk2bVgsxc9Ir3ZxUC(coFSgLbViOoYiXhVUkve(), @string);
        }

        private void anm(object e, EventArgs f) {
            var dataRow = qSKmwhOWO.GetFocusedDataRow();
            if (dataRow == null) {
                return;
            }
            if (!kxidkZbVCTSWnCWmUPMs(coFSgLbViOoYiXhVUkve())) {
                return;
            }
            // ProID must hold a boxed long, or this cast throws.
            long num = (long)dataRow["ProID"];
            tPJKPRbVNUUNm9DJqbSf(coFSgLbViOoYiXhVUkve(), num);
        }

        private void ann(object e, EventArgs f) {
            aon(coFSgLbViOoYiXhVUkve());
        }

        private void S7AYxy0P7(object e, EventArgs f) {
            if (!K3Ae8EbV3nIWAkhs8vqG(obriTro.Data.PowerType.商品出库_删除)) {
                return;
            }
            // This check guarantees that indices[0] below exists.
            if (qSKmwhOWO.SelectedRowsCount == 0) {
                aoo("你没有选择任何记录");
                return;
            }
            if (!kxidkZbVCTSWnCWmUPMs(coFSgLbViOoYiXhVUkve())) {
                return;
            }
            if (!ZLS6aubVTqjPYLEXcGYT("您确实要删除已选中的记录吗")) {
                return;
            }
            bool flag3 = true;
            int[] indices = qSKmwhOWO.GetSelectedRows();
            // The first selected index is captured before deletion and used to place the focus
            // afterwards.
            var firstIndex = indices[0];
            // All deletions run in one transaction. The first failure stops the loop and the
            // rollback at 125 leaves every record in place. The commit at 129 runs only when every
            // row succeeded.
            WdccQxbVqMD4xno44ROt(nFL6J6bVlymuU05g9jhi());
            var length = indices.Length;
            for (var i = 0; i < length; i++) {
                var dataRow = qSKmwhOWO.GetDataRow(indices[i]);
                // Each row handle is read from the grid before the reload at 130, so the handles
                // still match the selection.
                var id = (long)dataRow["ProID"];
                if (!aop(id)) {
                    flag3 = false;
                    break;
                }
            }
            if (!flag3) {
                vDpaAEbVHSHFgWwk8gi6(nFL6J6bVlymuU05g9jhi());
                aoo("删除出库单据失败");
                return;
            }
            aoq(nFL6J6bVlymuU05g9jhi());
            FXi02DbVPac4JAZoND7V(coFSgLbViOoYiXhVUkve());
            // Focus moves to the row just above the first deleted one.
            qSKmwhOWO.FocusedRowHandle = firstIndex - 1;
            m7lnH3bV0Z0bGZyL36ff("出库单据已经删除");
        }

        public void Print(bool bPreview) {
            SwMRVNbVYnijCaxiSMXB(ana, Text);
        }

        public void Export() {
            ZsQLRVbVyv2ysdBVUEhO(ana, Text);
        }

        private void hqEfoiDsj(object e, EventArgs f) {
            Print(true);
        }

        private void dlLU3Iu0I(object e, EventArgs f) {
            Export();
        }

        public void InitPopMenu() {
            nElAPx5vY.Click += new EventHandler(ann);
            anf.Click += new EventHandler(vEqi692qa);
            ani.Click += new EventHandler(anm);
            E6dyGuAQh.Click += new EventHandler(S7AYxy0P7);
            tDXbjRyCkL.Click += new EventHandler(hqEfoiDsj);
            anh.Click += new EventHandler(dlLU3Iu0I);
            anj.Click += new EventHandler(OQ3rtwtn6);
        }

        private void OQ3rtwtn6(object e, EventArgs f) {
            BIyVolbVmMcd17XYLFyI(qSKmwhOWO);
        }

        private void VtpJdRNmt(object e, EventArgs f) {
            string clipboardText = "";
            // DataSource must be a DataTable with a bool "Selected" column. A DBNull value there
            // makes the cast throw.
            var dataTable = ana.DataSource as System.Data.DataTable;
            foreach (System.Data.DataRow dataRow in dataTable.Rows) {
                if (!((bool)dataRow["Selected"]))
                    continue;

                // Every value gets a leading tab, and the first tab is stripped at 176. For
                // example, "\tA\tB" becomes "A\tB".
                clipboardText = clipboardText + string.Format("\t{0}", dataRow["Title"]);
            }

            // An empty result means no row was marked, so the user is warned instead of the
            // clipboard being overwritten.
            if (clipboardText.Length != 0) {
                clipboardText = clipboardText.Substring(1);
                YA8AGjbObSiY0aNiDCfg(clipboardText);
            }
            else {
                aoo("你没有选择任何记录");
            }
        }

        private void CkYHDvTkE(object e, EventArgs f) {
            PxkFCTbOvtSu7CKufSsm(this.jFeb2okeOn);
        }


        internal static void ano(object e) {
            ((System.IDisposable)e).Dispose();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void anp(object e, bool f) {
            ((DevExpress.XtraEditors.XtraForm)e).Dispose(f);
        }

        internal static bool mdTRX2bh58LivVs3b3IG() {
            return true;
        }

        internal static bool LXCLp1bhxDOrTdNeZ8x6() {
            return false;
        }

        internal static void YaLf6cbhr3ItApYPViD3(System.Object e) {
            ((System.ComponentModel.ISupportInitialize)e).BeginInit();
        }

        internal static void Ydr6xybhk1FtHfEKYuOU(System.Object e) {
            ((System.Windows.Forms.Control)e).SuspendLayout();
        }

        internal static System.Object YSAHk7bhsy9ACOJyUuXW(System.Object e) {
            return ((DevExpress.XtraEditors.TextEdit)e).Properties;
        }

        internal static System.Object anq(System.Object e) {
            return ((DevExpress.XtraEditors.ComboBoxEdit)e).Properties;
        }

        internal static System.Object rtem6CbhtuWXuhcHqEYa(System.Object e) {
            return ((DevExpress.XtraEditors.DateEdit)e).Properties;
        }

        internal static System.Object M9pst8bhB7Qiwej6ux7u(System.Object e) {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemDateEdit)e).VistaTimeProperties;
        }

        internal static void E2tar1bhKwXnuM8IoFhu(System.Object e) {
            ((DevExpress.XtraEditors.XtraForm)e).SuspendLayout();
        }
    }
}
