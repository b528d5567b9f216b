/*
 * Runs the sale workflow on the POS form: checking out the current order, reloading or deleting a
 * pending order, clearing the order, and finding a member for the sale. The grid's DataSource is
 * used as a DataTable throughout, so these methods expect it to be bound to one before they run.
 * Checkout and CancelPendingOrder call Reset only on success. Reset clears the grid rows, zeroes
 * the discount and exchange fields, and empties the member input, m_sPendingFlowNo and m_sMemo.
 * m_sPendingFlowNo links the steps: LoadPendingOrder reads it and then sets it to the loaded flow
 * number, CancelPendingOrder requires it to be non-empty, and Reset blanks it. Most toolbar and
 * input handlers only forward to these methods.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using obriTro.Data;
using obriTro.Data.Model;
using obriTro.POS.Print;


namespace obriTro.POS
{
    public partial class dlgPos : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 结账
        /// </summary>
        void Checkout()
        {
            // An order with no grid rows is not saved; the cashier only hears the error sound.
            DataTable dt = gridSale.DataSource as DataTable;
            if (dt.Rows.Count == 0)
            {
                PlayErrorSound();
                return;
            }
            // The points total held in m_dbTotalPoint is copied onto the collected PosInfo before
            // saving, so the saved record carries the points shown for this order.
            PosInfo info = mGetPosInfo();
            info.积分 = m_dbTotalPoint;
            // The same value from GetDataMgr is passed before the save and again on
            // either outcome, bracketing the save call.
            BeginTransaction(GetDataMgr());
            if (SavePosInfoRest(info))
            {
                // Reset runs only after the commit, so a failed save leaves the rows in the grid
                // for another attempt.
                CommitTransaction(GetDataMgr());
                PlayOkSound();
                Reset();
            }
            else
            {
                RollbackTransaction(GetDataMgr());
                // The error text shown here comes from a cup string, and the order stays on
                // screen.
                ShowError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257024));
            }
        }

        /// <summary>
        /// 载入挂单信息
        /// </summary>
        void LoadPendingOrder()
        {
            // Reads the record for the current m_sPendingFlowNo; a null result leaves the form
            // untouched apart from the error sound.
            PosInfo info = (PosInfo)GetPosInfoRest(m_sPendingFlowNo);
            if (info == null)
            {
                PlayErrorSound();
                return;
            }
            lblFlowNoValue.Text = info.流水号;
            // Before the rows are copied, the discount is zeroed, the received-money and change
            // boxes are set to fixed strings, and the grid is cleared, so the loaded order
            // replaces whatever was on screen.
            m_dbDiscount = 0;
            edtReceivedMoney.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257048);
            edtChange.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257060);
            DataTable dt = gridSale.DataSource as DataTable;
            dt.Rows.Clear();
            // Each detail row becomes one new grid row, with fields copied column by column.
            foreach (DataRow drInfoDetail in info.DataPosDetail.Rows)
            {
                DataRow dr = dt.NewRow();
                dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257072)] = drInfoDetail[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257090)];
                dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257108)] = drInfoDetail[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257116)];
                dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257124)] = drInfoDetail[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257132)];
                dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257140)] = drInfoDetail[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257148)];
                dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257156)] = drInfoDetail[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257164)];
                // Unlike its neighbours, this column is not copied; it is recomputed by
                // GetMemberPrice from the string form of a detail value.
                dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257172)] = GetMemberPrice(drInfoDetail[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257182)].ToString());
                dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257190)] = drInfoDetail[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257200)];
                dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257210)] = drInfoDetail[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257220)];
                dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257230)] = drInfoDetail[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257240)];
                dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257250)] = drInfoDetail[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257258)];
                dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257266)] = drInfoDetail[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257274)];
                dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257282)] = drInfoDetail[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257292)];
                dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257302)] = drInfoDetail[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257310)];
                dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257318)] = drInfoDetail[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257330)];
                dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257342)] = drInfoDetail[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257354)];
                dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257366)] = drInfoDetail[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257378)];
                // A flag value of 1 fills the column with the ratio of two detail fields, rounded
                // by RoundValue; any other value stores 0. The (long) cast throws if the
                // stored value is not boxed as a long.
                if ((long)drInfoDetail[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257390)] == 1)
                {
                    dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257402)] = RoundValue((double)drInfoDetail[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257410)] / (double)drInfoDetail[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257418)]);
                }
                else
                {
                    dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257430)] = 0d;
                }
                dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257438)] = drInfoDetail[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257448)];
                dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257458)] = drInfoDetail[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257466)];
                // Two more columns are copied only when this long field is greater than 0;
                // otherwise they keep whatever NewRow gave them.
                if ((long)drInfoDetail[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257474)] > 0)
                {
                    dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257488)] = drInfoDetail[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257500)];
                    dr[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257512)] = drInfoDetail[PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257522)];
                }
                dt.Rows.Add(dr);
            }
            // The flow number is set from the loaded record, so a later CancelPendingOrder deletes
            // this same record.
            m_sPendingFlowNo = info.流水号;
            m_sMemo = info.备注;
            PlayOkSound();
            // CalcTotal runs once, after all rows are added.
            CalcTotal();
            MemberInfo mi = null;
            // A member is looked up by id only when the id is positive; otherwise SetMemberInfo
            // receives null.
            if (info.会员ID > 0)
            {
                mi = DataCRUD.GetMemberInfo(info.会员ID, new string[0]);
            }
            SetMemberInfo(mi);
            // Points are restored last, into m_dbTotalPoint for the next Checkout and into
            // edtPoint as a decimal.
            m_dbTotalPoint = info.积分;
            edtPoint.EditValue = Convert.ToDecimal(info.积分);
        }

        /// <summary>
        /// 取消挂单
        /// </summary>
        void CancelPendingOrder()
        {
            // Only an order loaded as pending can be cancelled; with no flow number the cashier
            // hears the error sound.
            if (string.IsNullOrEmpty(m_sPendingFlowNo))
            {
                PlayErrorSound();
                return;
            }
            // The question text is a cup string joined with the flow number; declining returns
            // with nothing changed.
            if (!AskQuestion(ConcatStrings(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257532), m_sPendingFlowNo)))
            {
                return;
            }
            // A failed delete plays the error sound and keeps both the order and m_sPendingFlowNo
            // as they were.
            if (DeletePosInfoReset(m_sPendingFlowNo))
            {
                PlayOkSound();
                Reset();
            }
            else
            {
                PlayErrorSound();
            }
        }

        /// <summary>
        /// 清空当前订单
        /// </summary>
        void Reset()
        {
            // Clears the per-order state: the discount, the exchanged points and money, the two
            // money boxes, the grid rows, the member number input, the pending flow number and the
            // memo.
            RefreshTip();
            m_dbDiscount = 0;
            m_dbExchangePoint = 0;
            m_dbExchangeMoney = 0;
            edtReceivedMoney.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257574);
            edtChange.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257586);
            (gridSale.DataSource as DataTable).Rows.Clear();
            // CalcTotal is rerun on the now empty table so the totals match the cleared grid.
            CalcTotal();
            tdcinPutMemberNo.Text = "";
            m_sPendingFlowNo = "";
            m_sMemo = "";
            // The clear command is sent with two zero amounts.
            DisplayHandler.SendData(DisplayHandler.DisplayCommand.清屏, new object[] { 0.0, 0.0 });//公屏显示
        }

        private void barButtonItem9_ItemClick(object sender, EventArgs e)
        {
            Checkout();
        }

        private void barButtonItem4_ItemClick(object sender, EventArgs e)
        {
            LoadPendingOrder();
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem5_ItemClick(object sender, EventArgs e)
        {
            CancelPendingOrder();
        }

        /// <summary>
        /// 会员开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem4_ItemClick_1(object sender, EventArgs e)
        {
            // Confirming turns member use off in SysCfg, saves it with SaveDbConfig and hides the
            // member panel; declining changes nothing.
            if (AskQuestion(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(257598)))
            {
                SysCfg.m_bUseMemberInPos = false;
                SaveDbConfig();
                CloseMemberPanel();
            }
        }

        private void btnClearMember_Click(object sender, EventArgs e)
        {
            // Passes null to SetMemberInfo, the same value LoadPendingOrder and SearchMember pass
            // when no member is found.
            SetMemberInfo(null);
        }

        /// <summary>
        /// 关闭会员相关的界面
        /// </summary>
        public void CloseMemberPanel()
        {
            panelMember.Visible = false;
        }

        /// <summary>
        /// 按下到Return就进行查询操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tdcinPutMemberNo_TxKeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key starts a search; other keys are ignored here.
            if (e.KeyCode == Keys.Return)
            {
                SearchMember();
            }
        }

        /// <summary>
        /// 按卡号搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearchCardNo_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            SearchMember();
        }

        /// <summary>
        /// 按卡号搜索
        /// </summary>
        void SearchMember()
        {
            // The card number is trimmed first. If GetMemberInfo finds nothing, ShowMemberQuery is
            // called with the same text, and a positive id it returns is loaded through DataCRUD.
            string cardNo = tdcinPutMemberNo.Text.Trim();
            MemberInfo mi = (MemberInfo)GetMemberInfo(cardNo);
            if (mi == null)
            {
                long lngMemberId = ShowMemberQuery(cardNo);
                if (lngMemberId > 0)
                {
                    mi = DataCRUD.GetMemberInfo(lngMemberId, new string[0]);
                }
            }
            // SetMemberInfo is called even when both lookups fail, and receives null in that case.
            SetMemberInfo(mi);
        }
    }
}
