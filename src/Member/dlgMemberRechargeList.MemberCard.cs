/*
 * Lists member recharge records in a grid, filtered by recharge type, date range and a text search
 * on card name or number. The records can be edited, deleted, printed, exported or copied. Refresh
 * builds the SQL query, binds the result to the grid and recomputes the count and total labels.
 * Changes to the filter controls each call Refresh again. The add and edit buttons open the
 * recharge dialog and, when it returns true, ask the main window to refresh all forms. Delete
 * removes the selected rows inside one transaction, and pressing Enter or double-clicking the grid
 * goes through the edit button.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;

using ZalneNex;
using ZalneNex.Dev;
using ZalneNex.Db;
using ZalneNex.Interface;

using obriTro.Data;
using obriTro.POS.Print;

using PublicFunc = ZalneNex.Dev.PublicFunc;

namespace obriTro.Member
{
  public partial class dlgMemberRechargeList : XtraForm, IRefresh, IPrint, IExport
  {
    #region IRefresh 成员

    public void Refresh()
    {
      // Card name and recharge type name come through LEFT JOINs, so a record with no matching
      // card or type still appears, with a null name.
      string strSql = "SELECT a.ID, a.Date, a.RechargeType, a.CardID, a.MoneyTotal \r\n"
                    + ",a.MoneyCash, a.MoneyCard, a.MoneyBank, a.MoneyMemberCard, a.MoneyMemberBonus\r\n"
                    + ",a.Remark, c.Name AS RechargeTypeName, b.Name AS CardName\r\n"
                    + ",a.InputTime, a.InputDeviceName ";
      // WHERE 1=1 lets each later filter be appended with a leading AND.
      strSql += string.Format("FROM [{0}] a \r\n"
                            + "LEFT JOIN [MemberCard] b ON b.Type = '卡号' AND b.Code = a.CardID\r\n"
                            + "LEFT JOIN [TypeDict] c ON c.CutType = '会员充值类别' AND c.Code = a.RechargeType \r\n"
                            + "WHERE 1=1\r\n", DataMgrGen.MemberRechargeTable());
      // Index 0 of the type combo applies no type filter; any later index filters on its value,
      // with single quotes doubled inside the SQL literal.
      if (_cbRechargeType.SelectedIndex > 0)
      {
        strSql += "AND a.RechargeType = '" + Convert.ToString(_cbRechargeType.SelectedValue()).Replace("'", "''") + "'\r\n"
                + "";
      }
      // The date combo supplies its own condition on a.Date.
      strSql += this._cbDateType.SelectedDateCondition("a.Date");
      // The trimmed search text may match anywhere in the card name or the card number.
      if (!this._txtSearchText.TextNull)
        strSql += "AND (b.Name LIKE '%" + this._txtSearchText.Text.Trim().Replace("'", "''") + "%'\r\n"
                + "     OR a.CardID LIKE '%" + this._txtSearchText.Text.Trim().Replace("'", "''") + "%')\r\n" + "";
      // Newest date comes first, and records on the same date are ordered by descending ID.
      strSql += "ORDER BY a.Date DESC, a.ID DESC \r\n" + "";

      DataTable dt = DataMgr.Instance.ExecuteForTable(strSql);
      _gcList.DataSource = dt;

      _labTotalLocal.Text = _txtSearchText.Text.Trim();
      _labTotalLocal.Text = _labTotalLocal.Text.Replace(@"%","").Replace(@"'",@"''");
      // The labels are first reset to zero defaults, so an empty result or a missing DataView
      // leaves them showing zero.
      _labTotalCount.Text = "帐号数:0";
      _labTotalMoney.Text = "充值金额:0元";
      // The currency word is swapped for the configured symbol.
      _labTotalMoney.Text = _labTotalMoney.Text.Replace(@"元",_SetNumberPower.ToggleSymbol);
      if (_labTotalLocal.Text.Trim().Length <= 0)
        _labTotalLocal.Text = "累计";

      if (dt.Rows.Count > 0)
      {
        // The totals are read from the grid view's data source rather than from dt; if that source
        // is not a DataView, the default labels stay.
        DataView dv = _gvList.DataSource as DataView;
        if (dv != null)
        {
          _labTotalCount.Text = "单数:" + dv.Count.ToString();
          decimal fMoney = 0;
          for (int i = 0; i < dv.Count; i++)
          {
            // The sum is formatted to two decimals, so rows of 100 and 50.5 show 150.50.
            fMoney += (decimal)dv[i]["MoneyTotal"];
          }
          _labTotalMoney.Text = "充值金额:" + fMoney.ToString("F2") + "元";
          _labTotalMoney.Text = _labTotalMoney.Text.Replace(@"元", _SetNumberPower.ToggleSymbol);
        }
      }
    }

    #endregion

    #region IPrint 成员

    public void Print()
    {
      ThisPublic.Print(_gcList, this.Text);
    }
    #endregion

    #region IExport 成员

    public void Export()
    {
      ThisPublic.Export(_gcList, this.Text);
    }

    #endregion

    #region IAddEditDel 成员

    public void Add()
    {
    }

    public void Edit()
    {
    }

    public void Delete()
    {
    }

    #endregion

    
    #region mthod

    private void RefreshState()
    {
    }

    #endregion

    #region mthod GridEvents-按键处理函数

    private void OnKeyEvent(object sender, KeyEventArgs e)
    {
      // Enter pressed while the list control has focus acts like clicking the edit button.
      if (e.KeyData == System.Windows.Forms.Keys.Enter)
      {
        if (this.uitCtlList.IsFocus)
        {
          this._btnEdit.PerformClick();
        }
      }      
    }
    #endregion

    #region event

    private void _cbAccountYearMonth_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.Refresh();
    }

    private void _txtSearchText_TextChanged(object sender, EventArgs e)
    {
      this.Refresh();
    }

    private void _btnAdd_Click(object sender, EventArgs e)
    {
      // Passing ID 0 opens the dialog for a new recharge.
      if (dlgMemberRecharge.Show(0, 0))
      {
        Main.Instance.RefreshAllForm();
      }
    }

    private void _btnEdit_Click(object sender, EventArgs e)
    {
      // Only the first selected row's ID is edited, even when several rows are selected.
      if (_gvList.SelectedRowsCount < 1)
      {
        PublicFunc.MsgError("请选择你要操作的行！");
        return;
      }

      if (dlgMemberRecharge.Show((long)this._gvList.GetDataRow(this._gvList.GetSelectedRows()[0])["ID"], 0))
      {
        Main.Instance.RefreshAllForm();
      }
    }

    private void _btnDelete_Click(object sender, EventArgs e)
    {
      int[] rows = this._gvList.GetSelectedRows();
      
      if (rows.Length <= 0)
      {
        PublicFunc.MsgError("请选择你要操作的行！");
        return;
      }

      if (!PublicFunc.MsgQuestion("你确实要删除选定的 [" + rows.Length + "] 行吗？"))
        return;

      // All deletes share one transaction, so the first failure rolls back the earlier deletes in
      // this batch and returns with no refresh or message.
      DataMgr.Instance.BeginTrans();

      foreach (int row in rows)
      {
        DataRow dr = this._gvList.GetDataRow(row);
        if (!DataCRUD.DeleteMemberRechargeInfo((long)dr["ID"]))
        {
          DataMgr.Instance.Rollback();
          return;
        }
      }
      DataMgr.Instance.Commit();

      Main.Instance.RefreshAllForm();

      string str = "已成功地删除指定的 [" + rows.Length + "] 行！";
      PublicFunc.MsgSuccess(str);
    }

    #endregion

    private void _gvList_DoubleClick(object sender, EventArgs e)
    {
      this._btnEdit.PerformClick();
    }
    
      private void _gvList_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
      {

      }
      
      private void _cbRechargeType_SelectedIndexChanged(object sender, EventArgs e)
      {
          Refresh();
      }

      private void _cbDateType_SelectedIndexChanged(object sender, EventArgs e)
      {
          Refresh();
      }

      private void 复制开单内容ToolStripMenuItem_Click(object sender, EventArgs e)
      {
          ThisPublic.Copy(_gvList);
      }

      private void _repoCardName_KeyDown(object sender, KeyEventArgs e)
      {
          if (e.KeyCode == Keys.Enter)
          {
              // Enter on the card cell opens the consumption detail for the focused row's card
              // number.
              dlgMemberConsumeDetail.ShowDetail((string)_gvList.GetFocusedDataRow()["CardID"]);
          }
      }

      private void _repoPrint_KeyDown(object sender, KeyEventArgs e)
      {
          if (e.KeyCode == Keys.Enter)
          {
              // Enter on the print cell prints the focused recharge record by its ID.
              PrinterHandler.DoPrintRecharge((long)_gvList.GetFocusedDataRow()["ID"]);
          }
      }
      private void _btnMemberHistory_Click(object sender, EventArgs e)
      {
          // The history dialog is opened with the current user's code.
          dlgMemberHistory.ShowDetail(Main.Instance.UserCode);
      }

      private void 打印预览ToolStripMenuItem_Click(object sender, EventArgs e)
      {
          // Print preview goes through the print button's click handling.
          _btnPrint.PerformClick();
      }


  }
}
