namespace obriTro.POS
{
    public partial class dlgPos : DevExpress.XtraEditors.XtraForm
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFocusedDataRow(object e) { return ((DevExpress.XtraGrid.Views.Base.ColumnView)e).GetFocusedDataRow(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetFocusedRowHandle(object e) { return ((DevExpress.XtraGrid.Views.Base.ColumnView)e).FocusedRowHandle; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteConsole(object e) { System.Console.WriteLine((string)e); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object e, object f) { return ((System.Data.DataRow)e)[((string)f)]; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowError(object e) { ZalneNex.Dev.PublicFunc.MsgError((string)e); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowValue(object e, object f, object m) { ((System.Data.DataRow)e)[((string)f)] = m; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static char GetCharAt(object e, int f) { return ((string)e)[f]; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetLength(object e) { return ((string)e).Length; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object e, int f) { return ((string)e).Substring(f); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ShowAddSpecialGoods(double dbCost, double dbMoney, double dbPoint) { return dlgAddSpecialGoods.Show(dbCost, dbMoney, dbPoint); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasPowerWithMsg(obriTro.Data.PowerType ptType) { return obriTro.Data.DataUser.HasPowerWithMsg(ptType); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ShowDisaccount(double dcTotalMoney, double dcOldDiscount, bool bSingle) { return dlgDisaccount.Show(dcTotalMoney, dcOldDiscount, bSingle); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridDataSource(object e) { return ((DevExpress.XtraGrid.GridControl)e).DataSource; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object e) { return ((System.Data.DataTable)e).Rows; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object e) { return ((System.Data.InternalDataCollectionBase)e).GetEnumerator(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object e) { return ((System.Collections.IEnumerator)e).Current; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool EnumeratorMoveNext(object e) { return ((System.Collections.IEnumerator)e).MoveNext(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double RoundValue(double e, int f) { return ZalneNex.Utility.DlMath.Round(e, f); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DeleteGridRow(object e, int f) { ((DevExpress.XtraGrid.Views.Base.ColumnView)e).DeleteRow(f); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetRemainent(object e) { return obriTro.Data.DataCRUD.GetRemainent((string)e); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ShowEditCount(double dcInput) { return dlgEditCount.Show(dcInput); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPosRowMoney(double dbMoney) { return obriTro.Data.ThisPublic.GetPosRowMoney(dbMoney); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPosShouldPay(double dbMoney) { return obriTro.Data.ThisPublic.GetPosShoudPay(dbMoney); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPosTotalPoint(double dbPoint) { return obriTro.Data.ThisPublic.GetPosTotalPoint(dbPoint); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal ToDecimal(double e) { return (decimal)e; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCalcValue(object e, decimal f) { ((DevExpress.XtraEditors.CalcEdit)e).Value = f; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal GetCalcValue(object e) { return ((DevExpress.XtraEditors.CalcEdit)e).Value; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ToDouble(decimal e) { return (double)e; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedRows(object e) { return ((DevExpress.XtraGrid.Views.Base.ColumnView)e).GetSelectedRows(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataRow(object e, int f) { return ((DevExpress.XtraGrid.Views.Base.ColumnView)e).GetDataRow(f); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMainInstance() { return obriTro.Main.Instance; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FreezeMain(object e) { ((obriTro.Main)e).DoFreeze(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginTransaction(object e) { ((ZalneNex.Db.Sqlite)e).BeginTrans(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SavePosInfo(object e) { return obriTro.Data.DataCRUD.SavePosInfo((obriTro.Data.Model.PosInfo)e); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SaveSeller(object e) { return obriTro.Data.DataCRUD.SaveSeller(((string)e)); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CommitTransaction(object e) { ((ZalneNex.Db.Sqlite)e).Commit(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmpty(object e) { return string.IsNullOrEmpty(((string)e)); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DeletePosInfoReset(object e) { return obriTro.Data.DataCRUD.DeletePosInfo_Reset(((string)e)); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowPosOK(double dbPay, double dbReturn) { dlgPosOK.Show(dbPay, dbReturn); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RollbackTransaction(object e) { ((ZalneNex.Db.Sqlite)e).Rollback(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ParseDouble(object e) { return double.Parse(((string)e)); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object e) { return ((System.Data.InternalDataCollectionBase)e).Count; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTaxType(object e, obriTro.Data.TaxType value) { ((obriTro.Data.Model.PosInfo)e).税类型 = value; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static obriTro.Data.TaxType GetTaxType(object e) { return ((obriTro.Data.Model.PosInfo)e).税类型; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPosType(object e, obriTro.Data.PosType value) { ((obriTro.Data.Model.PosInfo)e).类型 = value; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGoodsInfoPos(object e) { return obriTro.Data.DataCRUD.GetGoodsInfo_Pos(((string)e)); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFocusedRowHandle(object e, int f) { ((DevExpress.XtraGrid.Views.Base.ColumnView)e).FocusedRowHandle = f; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object e, int f) { return ((System.Data.DataRowCollection)e)[f]; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGoodsInfo(object e) { return obriTro.Data.DataCRUD.GetGoodsInfo(((System.Data.DataRow)e)); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object e, object f) { return ((string)e).StartsWith(((string)f)); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object NewTableRow(object e) { return ((System.Data.DataTable)e).NewRow(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetCostPrice(double 最近进价, double 平均进价) { return obriTro.Data.ThisPublic.GetCostPrice(最近进价, 平均进价); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddRow(object e, object f) { ((System.Data.DataRowCollection)e).Add(((System.Data.DataRow)f)); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSpecialGoods(object e) { return obriTro.Data.ThisPublic.IsSpecialGoods(((string)e)); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatString(object e, object f, object m, object o) { return string.Format(((string)e), f, m, o); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowInformation(object e) { ZalneNex.Dev.PublicFunc.MsgInformation((string)e); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void UnselectGridRow(object e, int f) { ((DevExpress.XtraGrid.Views.Base.ColumnView)e).UnselectRow(f); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRowHandle(object e, int f) { return ((DevExpress.XtraGrid.Views.Base.ColumnView)e).GetRowHandle(f); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SelectGridRow(object e, int f) { ((DevExpress.XtraGrid.Views.Base.ColumnView)e).SelectRow(f); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewFlowNo() { return obriTro.Data.DataCRUD.GetNewFlowNo(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object e) { return ((DevExpress.XtraBars.BarCheckItem)e).Checked; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object e, System.Windows.Forms.FormBorderStyle f) { ((System.Windows.Forms.Form)e).FormBorderStyle = f; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVisibleCoreOf(object e, bool f) { ((dlgPos)e).SetVisibleCore(f); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetChangingNewValue(object e) { return ((DevExpress.XtraEditors.Controls.ChangingEventArgs)e).NewValue; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ContainsText(object e, object f) { return ((string)e).Contains(((string)f)); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ShowPosReturn(bool bNeedRender) { return dlgPosReturn.Show(bNeedRender); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PrintPos(object e) { obriTro.POS.Print.PrinterHandler.DoPrintPOS(((string)e)); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PlayErrorSound() { ZalneNex.PublicFunc.PlayErrorSound(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SavePosInfoRest(object e) { return obriTro.Data.DataCRUD.SavePosInfo_Rest((obriTro.Data.Model.PosInfo)e); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPosInfoRest(object e) { return obriTro.Data.DataCRUD.GetPosInfo_Rest(((string)e)); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearRows(object e) { ((System.Data.DataRowCollection)e).Clear(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetMemberPrice(object e) { return obriTro.Data.DataCRUD.GetMemberPrice((string)e); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object e, object f) { return ((string)e)+((string)f); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SaveDbConfig() { obriTro.Data.SysCfg.SaveDbConfig(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMemberInfo(object e) { return obriTro.Data.DataCRUD.GetMemberInfo(0, ((string)e)); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long ShowMemberQuery(object e) { return dlgMemberQuery.Show(((string)e)); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ShowMemberPwd(object e) { return obriTro.Member.dlgMemberPwd.Show(((obriTro.Data.Model.MemberInfo)e)); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool RoundCalcEdit(object e) { return ZalneNex.Dev.DevFunc.Round(((DevExpress.XtraEditors.CalcEdit)e)); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DecimalNotEqual(decimal e, decimal f) { return e != f; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ShowExchangeCalc(double dbPoint, double dbMoney) { return dlgExchangeCalc.Show(dbPoint, dbMoney); }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowHelpFor(object e, object f, ZalneNex.Utility.HelpType htType) { ((ZalneNex.Utility.HelpManager)e).ShowHelp(((System.Windows.Forms.Control)f), htType); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowPosSetup() { obriTro.SysManage.dlgConfig.Show(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsControlVisible(object e) { return ((System.Windows.Forms.Control)e).Visible; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ShowLock(object e) { return dlgLock.ShowLock(((System.Windows.Forms.Form)e)); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ShowPosMemo(object e, bool bIsSaling, object f) { return dlgPosMemo.Show(((string)e), bIsSaling, ((string)f)); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddSizeChanged(object e, object f) { ((System.Windows.Forms.Control)e).SizeChanged += ((System.EventHandler)f); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetControlHeight(object e) { return ((System.Windows.Forms.Control)e).Height; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlHeight(object e, int f) { ((System.Windows.Forms.Control)e).Height = f; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SelectText(object e, int f, int m) { ((DevExpress.XtraEditors.TextEdit)e).Select(f, m); }
    }
}
