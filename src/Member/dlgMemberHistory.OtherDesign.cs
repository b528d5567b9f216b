/*
 * Sets up and runs the member consumption history dialog: grid column settings, the member type
 * combo box, permission-based column removal, and refresh, print and export. Refresh works in one
 * of two modes. In continue mode it reads a date for this member's sysNum from the database and
 * loads from that date up to the main form's settle date. Otherwise it loads the range in the two
 * date pickers. Both modes load through FunDdtInc.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ZalneNex;
using ZalneNex.Dev;
using ZalneNex.Interface;
using ZalneNex.Utility;
using obriTro.Data;

namespace obriTro.Member
{
    /// <summary>
    /// 会员消费历史
    /// </summary>
    public partial class dlgMemberHistory : XtraForm, IRefresh, IPrint, IExport
    {
        #region 初始化列配置

        /// <summary>
        /// 初始化列配置
        /// </summary>
        void InitColumnConfig()
        {
            // 初始化列配置
            DevColumnConfig.Instance.InitGridColumnConfig(
                this.gvHistory, this.ctmHistory, this.Name);
        }

        #endregion

        #region 初始化会员类型组合框

        /// <summary>
        /// 初始化会员类型组合框
        /// </summary>
        void InitMemberTypeInfo()
        {
            ThisPublic.InitMemberTypeInfo(this.memberType);
        }

        #endregion

        #region 初始化列权限配置

        /// <summary>
        /// 初始化列权限配置
        /// </summary>
        void InitColumnPower()
        {
            // 注意会员的第一级消费权限
            if (!DataUser.HasPower(PowerType.ADM))
            {
                // 选择删除列
                this.gvHistory.Columns.Remove(this.fCostMoney);
                // Users without ADM power lose these three columns from the grid's column
                // collection, not just from view, and the grid's right-click menu is removed too.
                this.gvHistory.Columns.Remove(this.fReceiveMoney);
                this.gvHistory.Columns.Remove(this.fNm);

                // 不显示右键菜单
                this.gcHistory.ContextMenuStrip = null;
            }
        }

        #endregion

        #region IRefresh 成员

        /// <summary>
        /// 刷新功能
        /// </summary>
        public void FunRefresh()
        {
            // The checkbox chooses the date range source.
            if (this.cbContinue.Checked)
            {
                // A null query result or an unparsable date throws here. The catch swallows it and
                // returns without reloading, so the grid keeps its old rows.
                try
                {
                    // 最近消费
                    DateTime dtInContinue =
                        DateTime.Parse(DataMgr.Instance.ExecuteScale(
                        string.Format(SqlStatement1.SelMemberInContinue, this.sysNum)).ToString());

                    this.FunDdtInc(dtInContinue, Main.Instance.SettleDate);
                }
                catch
                {
                    return;
                }
            }
            else
            {
                // The picker values are passed unchanged, with no check that the start is before
                // the end.
                this.FunDdtInc(this.dateTime1.DateTime, this.dateTime2.DateTime);
            }
        }

        #endregion

        #region IPrint 成员

        /// <summary>
        /// 打印报表
        /// </summary>
        public void FunPrint()
        {
            // Printing and export both work on the history grid view.
            this.gvHistory.CheckPrintForm();
        }

        #endregion

        #region IExport 成员

        /// <summary>
        /// 导出Excel
        /// </summary>
        public void FunExportExcel()
        {
            this.gvHistory.OpenClient();
        }

        #endregion
    }
}
