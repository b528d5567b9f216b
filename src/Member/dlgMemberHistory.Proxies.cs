/*
 * Static helpers that each take loosely typed object arguments, cast them to a concrete
 * DevExpress, WinForms, ADO.NET, string or application type, and forward one property access,
 * event subscription or call. They hold no state and do no checks, so an argument of the wrong
 * type throws InvalidCastException, and a null argument usually fails at the member access. Some
 * work in pairs: AddClick and PerformClick act on the same ToolStripItem Click event,
 * AddSelectedIndexChanged and SetSelectedIndex act on the same combo event, and BeginTrans, Commit
 * and Rollback act on one connection object.
 */
namespace obriTro.Member
{
    using DevExpress.XtraEditors;

    public partial class dlgMemberHistory : XtraForm, ZalneNex.Interface.IRefresh, ZalneNex.Interface.IPrint, ZalneNex.Interface.IExport
    {
        #region define function
        internal static bool GetChecked(object edit)
        {
            return ((DevExpress.XtraEditors.CheckEdit)edit).Checked;
        }

        internal static int GetLength(object text)
        {
            // Only a real string is accepted, and a null one makes the Length access throw
            // NullReferenceException.
            return ((string)text).Length;
        }

        internal static object RemoveChars(object text, int startIndex, int count)
        {
            // String.Remove returns a new string. For example, "a,b," with startIndex 3 and count
            // 1 gives "a,b", and a startIndex plus count past the end throws
            // ArgumentOutOfRangeException.
            return ((string)text).Remove(startIndex, count);
        }

        internal static object GetDataSource(object grid)
        {
            return ((DevExpress.XtraGrid.GridControl)grid).DataSource;
        }

        internal static object GetDefaultView(object table)
        {
            // DefaultView is the table's shared view, so a filter set on it through SetRowFilter
            // changes what every reader of that same view sees.
            return ((System.Data.DataTable)table).DefaultView;
        }

        /// <summary>
        /// Assigning RowFilter makes the view re-evaluate which rows it exposes, and a malformed
        /// expression throws from the DataView.
        /// </summary>
        internal static void SetRowFilter(object view, object filter)
        {
            ((System.Data.DataView)view).RowFilter = (string)filter;
        }

        internal static object GetCurrentMethod()
        {
            return System.Reflection.MethodBase.GetCurrentMethod();
        }

        internal static object ShowExceptionErr(object ex, object method, object args)
        {
            return ZalneNex.PublicFunc.ShowExceptionErr((System.Exception)ex, (System.Reflection.MethodBase)method, (string[])args);
        }

        internal static System.DateTime GetNow()
        {
            // Local time, not UTC.
            return System.DateTime.Now;
        }

        internal static void SetTextEditStyle(object edit, DevExpress.XtraEditors.Controls.TextEditStyles style)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)edit).TextEditStyle = style;
        }

        internal static object GetComboItems(object combo)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemComboBox)combo).Items;
        }

        internal static int AddComboItem(object items, object item)
        {
            // Returns the index the item was added at, which is one past the previous last index.
            return ((DevExpress.XtraEditors.Controls.ComboBoxItemCollection)items).Add(item);
        }

        internal static void AddSelectedIndexChanged(object combo, object handler)
        {
            ((DevExpress.XtraEditors.ComboBoxEdit)combo).SelectedIndexChanged += (System.EventHandler)handler;
        }

        /// <summary>
        /// When the index actually changes, this raises SelectedIndexChanged, so a handler attached
        /// through AddSelectedIndexChanged runs inside this call.
        /// </summary>
        internal static void SetSelectedIndex(object combo, int index)
        {
            ((DevExpress.XtraEditors.ComboBoxEdit)combo).SelectedIndex = index;
        }

        internal static bool DateEquals(System.DateTime left, System.DateTime right)
        {
            // DateTime equality compares ticks only and ignores Kind, so 10:00 local and 10:00 UTC
            // count as equal, while 10:00:00.000 and 10:00:00.001 differ.
            return left == right;
        }

        internal static System.DateTime ParseDate(object text)
        {
            // Parsing uses the current culture. Null text throws ArgumentNullException, and
            // unparsable text throws FormatException.
            return System.DateTime.Parse((string)text);
        }

        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            // Every occurrence is replaced: "a-b-c" with "-" replaced by "" gives "abc". An empty
            // oldValue throws ArgumentException.
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        internal static void SetEnabled(object control, bool enabled)
        {
            ((System.Windows.Forms.Control)control).Enabled = enabled;
        }

        internal static void SetSelectedItem(object combo, object item)
        {
            ((DevExpress.XtraEditors.ComboBoxEdit)combo).SelectedItem = item;
        }

        internal static void SetChecked(object edit, bool value)
        {
            ((DevExpress.XtraEditors.CheckEdit)edit).Checked = value;
        }

        /// <summary>
        /// The argument must be a Main instance, and the string is passed on unchanged to its 商品入库
        /// method.
        /// </summary>
        internal static void OpenGoodsStockIn(object main, object arg)
        {
            ((Main)main).商品入库((string)arg);
        }

        internal static void OpenCashier(object main)
        {
            ((Main)main).收银台();
        }

        internal static bool HasPowerWithMsg(obriTro.Data.PowerType ptType)
        {
            return obriTro.Data.DataUser.HasPowerWithMsg(ptType);
        }

        internal static int GetSelectedRowsCount(object view)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)view).SelectedRowsCount;
        }

        internal static void ShowError(object msg)
        {
            ZalneNex.Dev.PublicFunc.MsgError((string)msg);
        }

        internal static bool CanUse(object main)
        {
            return ((Main)main).CanUse();
        }

        internal static bool AskQuestion(object msg)
        {
            return ZalneNex.Dev.PublicFunc.MsgQuestion((string)msg);
        }

        internal static object GetSelectedRows(object view)
        {
            // DevExpress returns an int array of row handles, boxed here as object, so callers
            // must cast it back before indexing.
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)view).GetSelectedRows();
        }

        /// <summary>
        /// These three helpers only forward. Pairing each BeginTrans with exactly one Commit or
        /// Rollback on the same Sqlite object is left to the caller.
        /// </summary>
        internal static void BeginTrans(object cnn)
        {
            ((ZalneNex.Db.Sqlite)cnn).BeginTrans();
        }

        internal static bool DeletePosInfo(object posno)
        {
            return obriTro.Data.DataCRUD.DeletePosInfo((string)posno);
        }

        internal static void Commit(object cnn)
        {
            ((ZalneNex.Db.Sqlite)cnn).Commit();
        }

        internal static void RefreshAllForm(object main)
        {
            ((Main)main).RefreshAllForm();
        }

        /// <summary>
        /// The value is a DevExpress row handle, as returned by GetSelectedRows, not a position in
        /// the data source.
        /// </summary>
        internal static void SetFocusedRowHandle(object view, int handle)
        {
            ((DevExpress.XtraGrid.Views.Base.ColumnView)view).FocusedRowHandle = handle;
        }

        internal static void ShowSuccess(object msg)
        {
            ZalneNex.Dev.PublicFunc.MsgSuccess((string)msg);
        }

        internal static void Rollback(object cnn)
        {
            ((ZalneNex.Db.Sqlite)cnn).Rollback();
        }

        /// <summary>
        /// The grid and title go to the shared print routine unchanged, and ExportGrid below passes
        /// the same pair to the export routine.
        /// </summary>
        internal static void PrintGrid(object grid, object title)
        {
            obriTro.Data.ThisPublic.Print((DevExpress.XtraGrid.GridControl)grid, (string)title);
        }

        internal static void ExportGrid(object grid, object title)
        {
            obriTro.Data.ThisPublic.Export((DevExpress.XtraGrid.GridControl)grid, (string)title);
        }

        internal static void AddClick(object item, object handler)
        {
            ((System.Windows.Forms.ToolStripItem)item).Click += (System.EventHandler)handler;
        }

        internal static void CopyGrid(object view)
        {
            obriTro.Data.ThisPublic.Copy((DevExpress.XtraGrid.Views.Grid.GridView)view);
        }

        internal static object GetFocusedDataRow(object view)
        {
            // The row comes back as object, so callers cast it to DataRow before reading columns.
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)view).GetFocusedDataRow();
        }

        internal static void ShowPosDetail(object posno)
        {
            obriTro.Report.dlgPosDetail.ShowDetail((string)posno);
        }

        internal static void PrintPos(object posno)
        {
            obriTro.POS.Print.PrinterHandler.DoPrintPOS((string)posno);
        }

        /// <summary>
        /// Raises Click on the item, which runs any handlers attached through AddClick, as though
        /// the user had clicked it.
        /// </summary>
        internal static void PerformClick(object item)
        {
            ((System.Windows.Forms.ToolStripItem)item).PerformClick();
        }
        #endregion
    }
}
