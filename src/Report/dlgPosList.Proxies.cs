/*
 * Holds the static helpers used by the dialog's partial class. Each helper takes loosely typed
 * object arguments, casts them to one concrete WinForms, DevExpress, ADO.NET, string or
 * application type, and does a single property read or write, event subscription or call. Because
 * the casts are direct, a wrong argument type throws InvalidCastException, and a null target
 * throws NullReferenceException when its member is used. The helpers keep no state of their own:
 * state lives in the controls, rows and connection objects passed in, and in the singletons they
 * fetch. The transaction helpers each act only on the object given to them, so pairing BeginTrans
 * with Commit or Rollback on the same connection object is left to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using obriTro.Data;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using obriTro.POS;
using DevExpress.XtraGrid.Views.Base;
using ZalneNex.Dev;
using obriTro.POS.Print;

namespace obriTro.Report
{
    /// 
    /// 
    /// 名    称:销售清单
    /// 说    明:销售清单
    /// 
    public partial class dlgPosList : DevExpress.XtraEditors.XtraForm, ZalneNex.Interface.IRefresh, ZalneNex.Interface.IPrint, ZalneNex.Interface.IExport
    {
        /// <summary>
        /// Returns the control's child collection typed as object, so callers must cast it back to
        /// Control.ControlCollection before adding to it or iterating it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object e)
        {
            return ((System.Windows.Forms.Control)e).Controls;
        }
        /// <summary>
        /// The value must really be a string, or null. Any other type fails the cast with
        /// InvalidCastException before Name is touched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetName(object e, object f)
        {
            ((System.Windows.Forms.Control)e).Name = (string)f;
        }
        /// <summary>
        /// Subscribes f to the form's Load event, so f must be an EventHandler delegate. Adding the
        /// same delegate twice makes it run twice on each load.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object e, object f)
        {
            ((System.Windows.Forms.Form)e).Load += (System.EventHandler)f;
        }
        /// <summary>
        /// With f true, the layout requests queued since SuspendLayout are applied at once. With
        /// false they stay pending until the next layout pass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object e, bool f)
        {
            ((System.Windows.Forms.Control)e).ResumeLayout(f);
        }
        /// <summary>
        /// Closes an ISupportInitialize batch opened by BeginInit. The object must implement that
        /// interface, or the cast throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndInit(object e)
        {
            ((System.ComponentModel.ISupportInitialize)e).EndInit();
        }
        /// <summary>
        /// Asks the control to lay out its children now rather than waiting for the next layout
        /// event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object e)
        {
            ((System.Windows.Forms.Control)e).PerformLayout();
        }
        /// <summary>
        /// Works the same way as ResumeControlLayout, but the cast demands an XtraForm, so a plain
        /// Control passed here throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object e, bool f)
        {
            ((DevExpress.XtraEditors.XtraForm)e).ResumeLayout(f);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            b.s.DycTmKFzxfyX4();
        }
        /// <summary>
        /// The argument must be the DevExpress GridView itself, not the GridControl that hosts it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitGrid(object e)
        {
            ZalneNex.Dev.DevFunc.InitGrid((DevExpress.XtraGrid.Views.Grid.GridView)e);
        }
        /// <summary>
        /// Attaches f to CustomDrawCell, which fires for each visible cell on every repaint, so the
        /// handler runs often. GetRowHandle, GetAppearance and the colour setters below work on
        /// that event's arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCustomDrawCellHandler(object e, object f)
        {
            ((DevExpress.XtraGrid.Views.Grid.GridView)e).CustomDrawCell += (DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler)f;
        }
        /// <summary>
        /// The three combo initialisers here forward to ThisPublic routines and differ only in
        /// which routine they call. Each requires a ComboBoxEdit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitOperatorCombo(object e)
        {
            obriTro.Data.ThisPublic.InitOperatorComboInfo((DevExpress.XtraEditors.ComboBoxEdit)e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitPayTypeCombo(object e)
        {
            obriTro.Data.ThisPublic.InitComboPayType((DevExpress.XtraEditors.ComboBoxEdit)e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitSellersCombo(object e)
        {
            obriTro.Data.ThisPublic.InitComboSellers((DevExpress.XtraEditors.ComboBoxEdit)e);
        }
        /// <summary>
        /// Returns DataUser.HasPower's answer unchanged. HasPowerWithMsg further down forwards the
        /// same PowerType to a different DataUser method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasPower(obriTro.Data.PowerType ptType)
        {
            return obriTro.Data.DataUser.HasPower(ptType);
        }
        /// <summary>
        /// The first argument is the column collection, such as a view's Columns, not the view. The
        /// second is the column to remove from it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveColumn(object e, object f)
        {
            ((DevExpress.XtraGrid.Columns.GridColumnCollection)e).Remove((DevExpress.XtraGrid.Columns.GridColumn)f);
        }
        /// <summary>
        /// Returns the LangManage singleton typed as object, so callers cast it back before using
        /// it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLangManage()
        {
            return obriTro.POS.Print.LangManage.Instance;
        }
        /// <summary>
        /// The object returned here is the e argument that InitGridColumnConfig casts to
        /// DevColumnConfig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnConfig()
        {
            return ZalneNex.Dev.DevColumnConfig.Instance;
        }
        /// <summary>
        /// Returns Control.Name typed as object, so it must be cast to string before it is passed
        /// on as one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetName(object e)
        {
            return ((System.Windows.Forms.Control)e).Name;
        }
        /// <summary>
        /// Casts the four arguments in order: the DevColumnConfig, a BaseView, a ContextMenuStrip
        /// and a string. Casts run left to right, so the first mismatched argument throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitGridColumnConfig(object e, object f, object m, object o)
        {
            ((ZalneNex.Dev.DevColumnConfig)e).InitGridColumnConfig((DevExpress.XtraGrid.Views.Base.BaseView)f, (System.Windows.Forms.ContextMenuStrip)m, (string)o);
        }
        /// <summary>
        /// Reads the row handle from CustomDrawCell arguments. In DevExpress, negative handles mark
        /// rows that are not data rows, such as group rows or the new-item row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRowHandle(object e)
        {
            return ((DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs)e).RowHandle;
        }
        /// <summary>
        /// Turns a row handle into its DataRow. DevExpress returns null for group rows and for
        /// handles that match no data row, so check the result before indexing it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataRow(object e, int f)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)e).GetDataRow(f);
        }
        /// <summary>
        /// Looks up the value by column name. A column name that is not in the table throws
        /// ArgumentException, and a database null comes back as DBNull.Value rather than null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object e, object f)
        {
            return ((System.Data.DataRow)e)[(string)f];
        }
        /// <summary>
        /// Returns the appearance used for drawing the current cell in a CustomDrawCell event.
        /// Changing it affects only the cell being painted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAppearance(object e)
        {
            return ((DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs)e).Appearance;
        }
        /// <summary>
        /// Color is a struct, so each caller gets its own copy of the value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetRedColor()
        {
            return System.Drawing.Color.Red;
        }
        /// <summary>
        /// Sets the text colour on an AppearanceObject, such as the one GetAppearance returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object e, System.Drawing.Color f)
        {
            ((DevExpress.Utils.AppearanceObject)e).ForeColor = f;
        }
        /// <summary>
        /// Builds an opaque colour (alpha 255) from red, green and blue. Each value must be in the
        /// range 0 to 255, or Color.FromArgb throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color ColorFromRgb(int e, int f, int m)
        {
            return System.Drawing.Color.FromArgb(e, f, m);
        }
        /// <summary>
        /// Sets the background colour on the same kind of AppearanceObject that SetForeColor uses.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object e, System.Drawing.Color f)
        {
            ((DevExpress.Utils.AppearanceObject)e).BackColor = f;
        }
        /// <summary>
        /// Returns the HelpManager singleton that AddHelp and ShowHelp expect as their first
        /// argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHelpManager()
        {
            return ZalneNex.Utility.HelpManager.Instance;
        }
        /// <summary>
        /// Registers f under htType. Here f is passed on uncast, so its type is checked only inside
        /// HelpManager.Add.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddHelp(object e, object f, ZalneNex.Utility.HelpType htType)
        {
            ((ZalneNex.Utility.HelpManager)e).Add(f, htType);
        }
        /// <summary>
        /// Only DevExpress BaseControl descendants pass the cast. A standard WinForms control
        /// throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTipInfo(object e)
        {
            ZalneNex.Dev.Help.TipManager.SetTipInfo((DevExpress.XtraEditors.BaseControl)e);
        }
        /// <summary>
        /// The format arguments in f must be an object[]. For example, "{0}-{1}" with {"a","b"}
        /// gives "a-b". A placeholder index past the end of the array throws FormatException, and a
        /// null format throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatArgs(object e, object f)
        {
            return string.Format((string)e, (object[])f);
        }
        /// <summary>
        /// Returns Control.Text typed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetText(object e)
        {
            return ((System.Windows.Forms.Control)e).Text;
        }
        /// <summary>
        /// The string == operator compares ordinal values, so "A" and "a" differ, and null compared
        /// with "" counts as not equal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringNotEqual(object e, object f)
        {
            return (string)e != (string)f;
        }
        /// <summary>
        /// Passes the two DateEdit controls in the given order and returns DevDateEdit's formatted
        /// result typed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatBetweenDateTime(object e, object f)
        {
            return ZalneNex.Dev.DevDateEdit.FormatBetweenDateTime((DevExpress.XtraEditors.DateEdit)e, (DevExpress.XtraEditors.DateEdit)f);
        }
        /// <summary>
        /// Because f is typed object, the one-argument overload of string.Format is chosen. An
        /// array passed in f therefore fills only {0}, and a {1} in the format throws
        /// FormatException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatOne(object e, object f)
        {
            return string.Format((string)e, f);
        }
        /// <summary>
        /// string.Concat treats null as empty, so Concat2("a", null) returns "a".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Concat2(object e, object f)
        {
            return string.Concat((string)e, (string)f);
        }
        /// <summary>
        /// Returns the DataMgr singleton typed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataMgr()
        {
            return obriTro.Data.DataMgr.Instance;
        }
        /// <summary>
        /// Runs the SQL text in f on the Sqlite object e and returns the resulting table typed as
        /// object. The first argument must be a ZalneNex.Db.Sqlite.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ExecuteForTable(object e, object f)
        {
            return ((ZalneNex.Db.Sqlite)e).ExecuteForTable((string)f);
        }
        /// <summary>
        /// Binds f to the grid. Reading the property back through GetDataSource returns this same
        /// object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDataSource(object e, object f)
        {
            ((DevExpress.XtraGrid.GridControl)e).DataSource = f;
        }
        /// <summary>
        /// Removes leading and trailing white space. A null string throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimString(object e)
        {
            return ((string)e).Trim();
        }
        /// <summary>
        /// Reads the Checked state of a DevExpress CheckEdit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object e)
        {
            return ((DevExpress.XtraEditors.CheckEdit)e).Checked;
        }
        /// <summary>
        /// Length is counted in UTF-16 code units. A null string throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetLength(object e)
        {
            return ((string)e).Length;
        }
        /// <summary>
        /// Removes m characters starting at index f. For example, ("abcdef", 4, 2) returns "abcd".
        /// If f plus m runs past the end of the string, it throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RemoveChars(object e, int f, int m)
        {
            return ((string)e).Remove(f, m);
        }
        /// <summary>
        /// Returns whatever was bound. Passing it on to GetDefaultView fails the cast if the grid
        /// is bound to something other than a DataTable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataSource(object e)
        {
            return ((DevExpress.XtraGrid.GridControl)e).DataSource;
        }
        /// <summary>
        /// DefaultView is one cached DataView per table. A table bound as a data source is listed
        /// through this view, so a filter set on it changes what the grid shows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDefaultView(object e)
        {
            return ((System.Data.DataTable)e).DefaultView;
        }
        /// <summary>
        /// Assigning RowFilter re-filters the view at once. An empty string removes the filter, and
        /// a malformed expression throws when it is assigned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowFilter(object e, object f)
        {
            ((System.Data.DataView)e).RowFilter = (string)f;
        }
        /// <summary>
        /// MethodBase.GetCurrentMethod describes the method it runs in. NoInlining keeps this
        /// helper in its own frame, so the result describes this helper, not its caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentMethod()
        {
            return System.Reflection.MethodBase.GetCurrentMethod();
        }
        /// <summary>
        /// The third argument must be a real string[] or null. An object[] that happens to hold
        /// strings still fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ShowExceptionErr(object e, object f, object m)
        {
            return ZalneNex.PublicFunc.ShowExceptionErr((System.Exception)e, (System.Reflection.MethodBase)f, (string[])m);
        }
        /// <summary>
        /// Hands a DateEdit to DevDateEdit.InitDateTime. Any other editor type throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitDateTime(object e)
        {
            ZalneNex.Dev.DevDateEdit.InitDateTime((DevExpress.XtraEditors.DateEdit)e);
        }
        /// <summary>
        /// Returns local time, not UTC, and a fresh value on every call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.DateTime GetNow()
        {
            return System.DateTime.Now;
        }
        /// <summary>
        /// RepositoryItemComboBox derives from RepositoryItemButtonEdit, so a combo's properties
        /// pass this cast too.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextEditStyle(object e, DevExpress.XtraEditors.Controls.TextEditStyles f)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)e).TextEditStyle = f;
        }
        /// <summary>
        /// Items lives on the repository item, that is the editor's Properties, not on the
        /// ComboBoxEdit itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object e)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemComboBox)e).Items;
        }
        /// <summary>
        /// Adds one item and returns its index. The first item added to an empty list gets 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddComboItem(object e, object f)
        {
            return ((DevExpress.XtraEditors.Controls.ComboBoxItemCollection)e).Add(f);
        }
        /// <summary>
        /// SelectedIndexChanged also fires for changes made in code, such as SetSelectedIndex
        /// below. A handler attached before the first selection is made runs during setup.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddSelectedIndexChangedHandler(object e, object f)
        {
            ((DevExpress.XtraEditors.ComboBoxEdit)e).SelectedIndexChanged += (System.EventHandler)f;
        }
        /// <summary>
        /// Selects by position in the Items list of the given ComboBoxEdit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectedIndex(object e, int f)
        {
            ((DevExpress.XtraEditors.ComboBoxEdit)e).SelectedIndex = f;
        }
        /// <summary>
        /// DateTime equality compares ticks only and ignores Kind, so a local value and a UTC value
        /// with the same ticks compare as equal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DateTimeEquals(System.DateTime e, System.DateTime f)
        {
            return e == f;
        }
        /// <summary>
        /// Parses with the current culture. Text that cannot be read as a date throws
        /// FormatException, and null throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.DateTime ParseDateTime(object e)
        {
            return System.DateTime.Parse((string)e);
        }
        /// <summary>
        /// EditValue is the editor's raw value. It may be null or a type other than string, for
        /// example a DateTime from a DateEdit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEditValue(object e)
        {
            return ((DevExpress.XtraEditors.BaseEdit)e).EditValue;
        }
        /// <summary>
        /// Replaces every occurrence of f with m. For example, ("a-b-c", "-", "") gives "abc". An
        /// empty f throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceString(object e, object f, object m)
        {
            return ((string)e).Replace((string)f, (string)m);
        }
        /// <summary>
        /// Disabling a container control also disables the controls inside it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEnabled(object e, bool f)
        {
            ((System.Windows.Forms.Control)e).Enabled = f;
        }
        /// <summary>
        /// Selects the given item in the ComboBoxEdit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectedItem(object e, object f)
        {
            ((DevExpress.XtraEditors.ComboBoxEdit)e).SelectedItem = f;
        }
        /// <summary>
        /// CheckEdit raises its change events only when the new value differs from the current one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetChecked(object e, bool f)
        {
            ((DevExpress.XtraEditors.CheckEdit)e).Checked = f;
        }
        /// <summary>
        /// Returns Main.Instance typed as object. It is the e argument that the Main helpers below
        /// expect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMain()
        {
            return Main.Instance;
        }
        /// <summary>
        /// Calls Main's 商品入库 with the string in f. The first argument must be the Main instance,
        /// for example the one from GetMain.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void OpenStockIn(object e, object f)
        {
            ((Main)e).商品入库((string)f);
        }
        /// <summary>
        /// Calls Main's 收银台, which takes no arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void OpenCashier(object e)
        {
            ((Main)e).收银台();
        }
        /// <summary>
        /// Returns DataUser.HasPowerWithMsg's bool unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasPowerWithMsg(obriTro.Data.PowerType ptType)
        {
            return obriTro.Data.DataUser.HasPowerWithMsg(ptType);
        }
        /// <summary>
        /// Counts the selected rows of a ColumnView, which for a GridView may include group rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSelectedRowsCount(object e)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)e).SelectedRowsCount;
        }
        /// <summary>
        /// This uses ZalneNex.Dev.PublicFunc, a different class from the ZalneNex.PublicFunc used
        /// by ShowExceptionErr and the sound helpers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void MsgError(object e)
        {
            ZalneNex.Dev.PublicFunc.MsgError((string)e);
        }
        /// <summary>
        /// Returns Main.CanUse's result unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CanUse(object e)
        {
            return ((Main)e).CanUse();
        }
        /// <summary>
        /// Returns the bool from PublicFunc.MsgQuestion unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MsgQuestion(object e)
        {
            return ZalneNex.Dev.PublicFunc.MsgQuestion((string)e);
        }
        /// <summary>
        /// Returns the selected row handles (an int[]) typed as object. Each handle can be passed
        /// to GetDataRow, which yields null for group rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedRows(object e)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)e).GetSelectedRows();
        }
        /// <summary>
        /// Starts a transaction on the given Sqlite object. Commit and Rollback below must be given
        /// that same object to end it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginTrans(object e)
        {
            ((ZalneNex.Db.Sqlite)e).BeginTrans();
        }
        /// <summary>
        /// Passes only a string to DataCRUD.DeletePosInfo and returns its bool. No connection
        /// object goes through this helper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DeletePosInfo(object e)
        {
            return obriTro.Data.DataCRUD.DeletePosInfo((string)e);
        }
        /// <summary>
        /// Commits on whichever Sqlite object is passed in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Commit(object e)
        {
            ((ZalneNex.Db.Sqlite)e).Commit();
        }
        /// <summary>
        /// Calls RefreshAllForm on the Main instance passed in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RefreshAllForm(object e)
        {
            ((Main)e).RefreshAllForm();
        }
        /// <summary>
        /// A row handle taken from a different view may point at an unrelated row in this one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFocusedRowHandle(object e, int f)
        {
            ((DevExpress.XtraGrid.Views.Base.ColumnView)e).FocusedRowHandle = f;
        }
        /// <summary>
        /// Shows the given text through ZalneNex.Dev.PublicFunc.MsgSuccess.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void MsgSuccess(object e)
        {
            ZalneNex.Dev.PublicFunc.MsgSuccess((string)e);
        }
        /// <summary>
        /// Rolls back on whichever Sqlite object is passed in. It should be the same object given
        /// to BeginTrans.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Rollback(object e)
        {
            ((ZalneNex.Db.Sqlite)e).Rollback();
        }
        /// <summary>
        /// Passes the grid control and a string to ThisPublic.Print. The grid must be the
        /// GridControl, not its view.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PrintGrid(object e, object f)
        {
            obriTro.Data.ThisPublic.Print((DevExpress.XtraGrid.GridControl)e, (string)f);
        }
        /// <summary>
        /// Same argument order as PrintGrid, but forwards to ThisPublic.Export.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ExportGrid(object e, object f)
        {
            obriTro.Data.ThisPublic.Export((DevExpress.XtraGrid.GridControl)e, (string)f);
        }
        /// <summary>
        /// The second argument is cast to Control here, while AddHelp passes its registered object
        /// uncast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowHelp(object e, object f, ZalneNex.Utility.HelpType htType)
        {
            ((ZalneNex.Utility.HelpManager)e).ShowHelp((System.Windows.Forms.Control)f, htType);
        }
        /// <summary>
        /// Takes the GridView, not the GridControl, unlike PrintGrid and ExportGrid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CopyGrid(object e)
        {
            obriTro.Data.ThisPublic.Copy((DevExpress.XtraGrid.Views.Grid.GridView)e);
        }
        /// <summary>
        /// Returns null when no data row has focus, for example when focus is on a group row or the
        /// view is empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFocusedDataRow(object e)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)e).GetFocusedDataRow();
        }
        /// <summary>
        /// Calls the static dlgPosDetail.ShowDetail with the given string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowPosDetail(object e)
        {
            dlgPosDetail.ShowDetail((string)e);
        }
        /// <summary>
        /// Forwards the string to PrinterHandler.DoPrintPOS.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DoPrintPOS(object e)
        {
            obriTro.POS.Print.PrinterHandler.DoPrintPOS((string)e);
        }
        /// <summary>
        /// As with Concat2, a null part is treated as empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Concat3(object e, object f, object m)
        {
            return string.Concat((string)e, (string)f, (string)m);
        }
        /// <summary>
        /// Writes m into the named column. A value that does not fit the column's DataType throws
        /// ArgumentException, and a successful write marks the row as modified.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowValue(object e, object f, object m)
        {
            ((System.Data.DataRow)e)[(string)f] = m;
        }
        /// <summary>
        /// Forwards the string to DataCRUD.SaveRecordTag and returns its bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SaveRecordTag(object e)
        {
            return obriTro.Data.DataCRUD.SaveRecordTag((string)e);
        }
        /// <summary>
        /// Calls ZalneNex.PublicFunc.PlayOKSound, which takes no arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PlayOKSound()
        {
            ZalneNex.PublicFunc.PlayOKSound();
        }
        /// <summary>
        /// Calls ZalneNex.PublicFunc.PlayErrorSound, which takes no arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PlayErrorSound()
        {
            ZalneNex.PublicFunc.PlayErrorSound();
        }
        /// <summary>
        /// The two strings are passed to dlgPosMemo.Show as its first and third arguments, with the
        /// flag unchanged between them. The returned bool is passed back as is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ShowPosMemo(object e, bool bIsSaling, object f)
        {
            return obriTro.POS.dlgPosMemo.Show((string)e, bIsSaling, (string)f);
        }
        /// <summary>
        /// Raises the tool strip item's Click as if the user had clicked it, running its handlers
        /// before this call returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformClick(object e)
        {
            ((System.Windows.Forms.ToolStripItem)e).PerformClick();
        }
    }
}
