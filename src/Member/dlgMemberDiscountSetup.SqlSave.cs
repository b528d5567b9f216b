/*
 * Stores, locks and deletes member discount tiers kept in T_MemberDiscountSetup, each write
 * followed by db.Commit(). Save writes one tier from the numeric inputs, the lock checkbox toggles
 * list editing, and delete removes selected unlocked rows, then reloads the list through sel().
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.Data;

using NPOI;
using NPOI.POIFS.FileSystem;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

using ZalneNex.Db;
using ZalneNex.Dev;

namespace obriTro.Member
{
    public partial class dlgMemberDiscountSetup : DevExpress.XtraEditors.XtraForm
    {
        void Save(object sender, EventArgs e)
        {
            // Values are positional, so the five parameters must follow the table's column order;
            // a row clashing on a unique constraint is replaced, not duplicated.
            sqlText = "INSERT OR REPLACE INTO T_MemberDiscountSetup VALUES (@F_MinSum,@F_MaxSum,@F_DiscountRate,@F_POI,@F_Locked)";

            // Commit and closing with OK happen only if at least one row was affected; otherwise
            // the dialog stays open.
            if(db.SqlExecteNonQuery(sqlText,new object [] {nudF_StartMoney.Value
                                                        ,nudF_EndMoney.Value
                                                        ,nudF_DiscountRate.Value
                                                        ,nudF_POI.Value
                                                        ,cbxF_Lock.Checked ? 1 : 0})
                 > 0)
            {
                db.Commit();
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Checking the lock disables the list, add and delete; unchecking re-enables them.
        /// </summary>
        void CbxF_Lock_Properties_CheckedChanged(object sender, EventArgs e)
        {
            wgtList.Enabled = !cbxF_Lock.Checked;
            btnAdd.Enabled = !cbxF_Lock.Checked;
            btnDelete.Enabled = !cbxF_Lock.Checked;
        }

        void BtnDelete_Click(object sender, EventArgs e)
        {
            if(dgvList.SelectedRowsCount <= 0)
                return;
            
            // Only the focused row is read; if it is locked no row returns and deletion stops
            // here.
            sqlText = "SELECT f_MinSum,f_MaxSum FROM T_MemberDiscountSetup WHERE rowid = @rowid AND f_Locked = 0";
            dtView = db.GeTDatTableBySql(sqlText,new object [] {dgvList.GetFocusedRowCellValue(0)});
            if(dtView.Rows.Count <= 0)
                return;

            // For example, min 100 and max 500 give "100至500".
            string Range = dtView.Rows[0][0].ToString()+"至"+dtView.Rows[0][1].ToString();

            if(dlgMessage.ShowDialog("将要删除条目"+dgvList.SelectedRowsCount+"个","请确认",new string[]{"删除(&D)","取消(&C)"}) != DialogResult.OK)
                return;

            sqlText = "DELETE FROM T_MemberDiscountSetup WHERE rowid = @rowid AND f_Locked = 0";

            // Column 0 holds the rowid; locked rows are left in place by the f_Locked = 0
            // condition.
            for(int rowHandle = 0;rowHandle < dgvList.RowCount;rowHandle++)
            {
                if(dgvList.IsRowSelected(rowHandle) == false)
                    continue;

                db.SqlExecteNonQuery(sqlText,new object [] {dgvList.GetRowCellValue(rowHandle,0)});
            }

            db.Commit();
            ZalneNex.Dev.PublicFunc.MsgSuccess("成功删除"+(dgvList.SelectedRowsCount)+"条"+Range);
            sel();
        }

        public dlgMemberDiscountSetup()
        {
            InitializeComponent();
        }
    }
}
