/*
 * Static helpers for the dlgPointSetup form, each wrapping a single call, property read or
 * property write on DevExpress editors and grids, WinForms controls, ADO.NET tables, the Sqlite
 * wrapper or project utilities behind object-typed parameters. Each helper casts its arguments to
 * the type it needs, so a wrong type fails with InvalidCastException at run time rather than at
 * compile time. A null argument passes the cast and fails only when a member is used on it. A
 * table from ExecuteForTable can be bound with SetGridDataSource and narrowed through
 * GetDefaultView and SetRowFilter. Edits can be stored with SaveGoodsPointPrice between
 * BeginTransaction and CommitTransaction or RollbackTransaction on the same db object. The helpers
 * keep no fields and share no state.
 */
using System;
using System.Collections.Generic;

namespace obriTro.Report
{
    public partial class dlgPointSetup : global::DevExpress.XtraEditors.XtraForm
    {
        internal static void InitializeRuntime()
        {
            // Takes no arguments and returns nothing; the class and member named here are used as
            // they stand.
            global::b.s.DycTmKFzxfyX4();
        }

        /// <summary>
        /// Returns a constant, so any condition built on it always takes the same branch;
        /// AlwaysFalse below is its counterpart.
        /// </summary>
        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        internal static void InitGoodsPartCombo(object combo, global::obriTro.Data.GoodsPartInfo infoType)
		{
			// The combo must be a ComboBoxEdit; infoType is passed through unchanged.
			global::obriTro.Data.ThisPublic.InitGoodsPartInfo((global::DevExpress.XtraEditors.ComboBoxEdit)combo, infoType);
		}

        internal static void InitGridView(object view)
		{
			// Casts to GridView rather than the base ColumnView, so any other kind of view fails
			// the cast.
			global::ZalneNex.Dev.DevFunc.InitGrid((global::DevExpress.XtraGrid.Views.Grid.GridView)view);
		}

        internal static object GetOptionsBehavior(object view)
		{
			// Returned as object for SetEditable; a GridView's behavior options derive from
			// ColumnViewOptionsBehavior, so that cast succeeds on this value.
			return ((global::DevExpress.XtraGrid.Views.Grid.GridView)view).OptionsBehavior;
		}

        internal static void SetEditable(object options, bool value)
		{
			((global::DevExpress.XtraGrid.Views.Base.ColumnViewOptionsBehavior)options).Editable = value;
		}

        internal static object GetHelpManager()
		{
			// Returns the shared HelpManager instance, so help added through AddHelp or
			// AddHelpClick goes to that one object.
			return global::ZalneNex.Utility.HelpManager.Instance;
		}

        internal static void AddHelp(object manager, object control, global::ZalneNex.Utility.HelpType htType)
		{
			((global::ZalneNex.Utility.HelpManager)manager).Add(control, htType);
		}

        internal static void AddHelpClick(object manager, object control, global::ZalneNex.Utility.HelpType htType)
		{
			((global::ZalneNex.Utility.HelpManager)manager).AddClick(control, htType);
		}

        internal static object FormatWithTwoArgs(object format, object arg0, object arg1)
		{
			// Example: "{0}-{1}" with 3 and "a" gives "3-a"; a placeholder index above 1 throws
			// FormatException, and a null argument formats as empty text.
			return string.Format((string)format, arg0, arg1);
		}

        internal static object GetDataMgr()
		{
			return global::obriTro.Data.DataMgr.Instance;
		}

        internal static object ExecuteForTable(object db, object sql)
		{
			// The sql text is cast to string and run on the given Sqlite object; the result is
			// returned as object.
			return ((global::ZalneNex.Db.Sqlite)db).ExecuteForTable((string)sql);
		}

        internal static void SetGridDataSource(object grid, object value)
		{
			((global::DevExpress.XtraGrid.GridControl)grid).DataSource = value;
		}

        internal static object CloneTable(object table)
		{
			// Clone copies the columns and constraints but no rows, giving an empty table with the
			// same schema that ImportTableRow can fill.
			return ((global::System.Data.DataTable)table).Clone();
		}

        internal static object GetControlText(object control)
		{
			return ((global::System.Windows.Forms.Control)control).Text;
		}

        internal static object TrimString(object text)
		{
			// A null text throws NullReferenceException here, so the text read by GetControlText
			// must not be null.
			return ((string)text).Trim();
		}

        internal static bool StringNotEquals(object left, object right)
		{
			// String inequality compares characters ordinally, not references; two nulls count as
			// equal.
			return (string)left != (string)right;
		}

        internal static object FormatWithOneArg(object format, object arg0)
		{
			return string.Format((string)format, arg0);
		}

        internal static object ConcatStrings(object first, object second)
		{
			// string.Concat treats null as empty, so Concat(null, "x") gives "x".
			return string.Concat((string)first, (string)second);
		}

        internal static object GetEditValue(object edit)
		{
			// EditValue can be null or DBNull when the editor is empty, so callers must check
			// before casting it.
			return ((global::DevExpress.XtraEditors.BaseEdit)edit).EditValue;
		}

        internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}

        internal static object RemoveFromString(object text, int startIndex, int count)
		{
			// Throws ArgumentOutOfRangeException when startIndex plus count exceeds the length;
			// example: for "a,b," GetStringLength gives 4, and Remove(3, 1) drops the trailing
			// comma to give "a,b".
			return ((string)text).Remove(startIndex, count);
		}

        internal static object GetGridDataSource(object grid)
		{
			return ((global::DevExpress.XtraGrid.GridControl)grid).DataSource;
		}

        internal static object GetDefaultView(object table)
		{
			// The DefaultView is shared by every binding that uses the table directly, so a filter
			// set on it narrows all of them.
			return ((global::System.Data.DataTable)table).DefaultView;
		}

        /// <summary>
        /// The filter uses DataColumn expression syntax; invalid text throws, and an empty string
        /// removes the filter.
        /// </summary>
        internal static void SetRowFilter(object view, object filter)
		{
			((global::System.Data.DataView)view).RowFilter = (string)filter;
		}

        internal static object GetCurrentMethod()
		{
			return global::System.Reflection.MethodBase.GetCurrentMethod();
		}

        internal static object ShowExceptionErr(object exception, object method, object args)
		{
			// The args object must be a string array for the cast to succeed.
			return global::ZalneNex.PublicFunc.ShowExceptionErr((global::System.Exception)exception, (global::System.Reflection.MethodBase)method, (string[])args);
		}

        internal static void SetEditValue(object edit, object value)
		{
			((global::DevExpress.XtraEditors.BaseEdit)edit).EditValue = value;
		}

        internal static bool GetChecked(object checkEdit)
		{
			return ((global::DevExpress.XtraEditors.CheckEdit)checkEdit).Checked;
		}

        internal static decimal GetCalcValue(object calcEdit)
		{
			// CalcEdit.Value is a decimal; DecimalToDouble can lose digits beyond double
			// precision.
			return ((global::DevExpress.XtraEditors.CalcEdit)calcEdit).Value;
		}

        internal static decimal RoundDecimal(decimal value)
		{
			return global::ZalneNex.Utility.DlMath.Round(value);
		}

        internal static double DecimalToDouble(decimal value)
		{
			return (double)value;
		}

        internal static void ShowTextEditError(object edit, object message)
		{
			// The edit must be a TextEdit and the message a string.
			global::ZalneNex.Dev.DevFunc.TextEditMsgError((global::DevExpress.XtraEditors.TextEdit)edit, (string)message);
		}

        internal static void SetFocusedRowHandle(object view, int rowHandle)
		{
			((global::DevExpress.XtraGrid.Views.Base.ColumnView)view).FocusedRowHandle = rowHandle;
		}

        internal static object GetTableRows(object table)
		{
			return ((global::System.Data.DataTable)table).Rows;
		}

        internal static int GetCollectionCount(object collection)
		{
			// DataRowCollection derives from InternalDataCollectionBase, so the rows from
			// GetTableRows can be counted here.
			return ((global::System.Data.InternalDataCollectionBase)collection).Count;
		}

        internal static object GetRowAt(object rows, int index)
		{
			// Valid indexes run from 0 to count minus 1; any other index throws
			// IndexOutOfRangeException.
			return ((global::System.Data.DataRowCollection)rows)[index];
		}

        internal static object GetRowValue(object row, object columnName)
		{
			// An unknown column name throws ArgumentException; an empty cell reads as
			// DBNull.Value, not null.
			return ((global::System.Data.DataRow)row)[(string)columnName];
		}

        internal static void SetRowValue(object row, object columnName, object value)
		{
			((global::System.Data.DataRow)row)[(string)columnName] = value;
		}

        internal static void ImportTableRow(object table, object row)
		{
			((global::System.Data.DataTable)table).ImportRow((global::System.Data.DataRow)row);
		}

        internal static void RemoveTableRow(object rows, object row)
		{
			((global::System.Data.DataRowCollection)rows).Remove((global::System.Data.DataRow)row);
		}

        internal static void ShowErrorMessage(object message)
		{
			global::ZalneNex.Dev.PublicFunc.MsgError((string)message);
		}

        internal static object GetSourceControl(object menu)
		{
			// SourceControl is the control that opened the menu, which lets a single menu serve
			// more than one control; it is null when no control opened it.
			return ((global::System.Windows.Forms.ContextMenuStrip)menu).SourceControl;
		}

        internal static object GetSelectedRows(object view)
		{
			// Returns an int array of row handles to pass one at a time to GetViewDataRow.
			return ((global::DevExpress.XtraGrid.Views.Base.ColumnView)view).GetSelectedRows();
		}

        internal static object GetViewDataRow(object view, int rowHandle)
		{
			// Returns null for handles that have no data row behind them, such as group rows.
			return ((global::DevExpress.XtraGrid.Views.Base.ColumnView)view).GetDataRow(rowHandle);
		}

        internal static object GetFocusedDataRow(object view)
		{
			return ((global::DevExpress.XtraGrid.Views.Base.ColumnView)view).GetFocusedDataRow();
		}

        internal static void SetControlEnabled(object control, bool value)
		{
			((global::System.Windows.Forms.Control)control).Enabled = value;
		}

        internal static object GetDataViewEnumerator(object view)
		{
			// The enumerator starts before the first item: EnumeratorMoveNext must return true
			// before GetEnumeratorCurrent is read, and each item of a DataView is a DataRowView.
			return ((global::System.Data.DataView)view).GetEnumerator();
		}

        internal static object GetEnumeratorCurrent(object enumerator)
		{
			return ((global::System.Collections.IEnumerator)enumerator).Current;
		}

        internal static void SetRowViewValue(object rowView, object columnName, object value)
		{
			((global::System.Data.DataRowView)rowView)[(string)columnName] = value;
		}

        internal static bool EnumeratorMoveNext(object enumerator)
		{
			return ((global::System.Collections.IEnumerator)enumerator).MoveNext();
		}

        internal static void DisposeObject(object disposable)
		{
			((global::System.IDisposable)disposable).Dispose();
		}

        internal static int GetCellRowHandle(object args)
		{
			// RowHandle, Column and Value all come from the same cell-change event arguments;
			// comparing the column's FieldName through StringEquals picks out which column
			// changed.
			return ((global::DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs)args).RowHandle;
		}

        internal static object GetCellColumn(object args)
		{
			return ((global::DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs)args).Column;
		}

        internal static object GetColumnFieldName(object column)
		{
			return ((global::DevExpress.XtraGrid.Columns.GridColumn)column).FieldName;
		}

        internal static bool StringEquals(object left, object right)
		{
			return (string)left == (string)right;
		}

        internal static object GetCellValue(object args)
		{
			return ((global::DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs)args).Value;
		}

        internal static double RoundDouble(double value)
		{
			return global::ZalneNex.Utility.DlMath.Round(value);
		}

        internal static bool UpdateViewCurrentRow(object view)
		{
			// Pushes pending edits of the focused row into the data source; returns false when
			// they cannot be posted.
			return ((global::DevExpress.XtraGrid.Views.Base.BaseView)view).UpdateCurrentRow();
		}

        internal static void BeginTransaction(object db)
		{
			((global::ZalneNex.Db.Sqlite)db).BeginTrans();
		}

        internal static object GetCollectionEnumerator(object collection)
		{
			return ((global::System.Data.InternalDataCollectionBase)collection).GetEnumerator();
		}

        internal static bool SaveGoodsPointPrice(object goodsId, bool bUsePoint, double dbPrice)
		{
			// goodsId must be a string; the bool result from SavePointPrice is returned unchanged.
			return global::obriTro.Data.DataCRUD.SavePointPrice((string)goodsId, bUsePoint, dbPrice);
		}

        internal static void RollbackTransaction(object db)
		{
			((global::ZalneNex.Db.Sqlite)db).Rollback();
		}

        internal static void CommitTransaction(object db)
		{
			((global::ZalneNex.Db.Sqlite)db).Commit();
		}

        internal static void ShowSuccessMessage(object message)
		{
			global::ZalneNex.Dev.PublicFunc.MsgSuccess((string)message);
		}

        internal static void DisposeForm(object form, bool disposing)
		{
			((dlgPointSetup)form).Dispose(disposing);
		}

        internal static void BeginInitObject(object component)
		{
			((global::System.ComponentModel.ISupportInitialize)component).BeginInit();
		}

        internal static void SuspendControlLayout(object control)
		{
			((global::System.Windows.Forms.Control)control).SuspendLayout();
		}

        internal static object GetComboBoxProperties(object combo)
		{
			// The Properties getters are split by editor type because each cast is to one exact
			// editor class.
			return ((global::DevExpress.XtraEditors.ComboBoxEdit)combo).Properties;
		}

        internal static object GetTextEditProperties(object edit)
		{
			return ((global::DevExpress.XtraEditors.TextEdit)edit).Properties;
		}

        internal static object GetCheckEditProperties(object checkEdit)
		{
			return ((global::DevExpress.XtraEditors.CheckEdit)checkEdit).Properties;
		}

        internal static object GetCalcEditProperties(object calcEdit)
		{
			return ((global::DevExpress.XtraEditors.CalcEdit)calcEdit).Properties;
		}

        internal static void SuspendFormLayout(object form)
		{
			((global::DevExpress.XtraEditors.XtraForm)form).SuspendLayout();
		}

        internal static void SetContextMenuStrip(object control, object menu)
		{
			((global::System.Windows.Forms.Control)control).ContextMenuStrip = (global::System.Windows.Forms.ContextMenuStrip)menu;
		}

        internal static void SetDock(object control, global::System.Windows.Forms.DockStyle dock)
		{
			((global::System.Windows.Forms.Control)control).Dock = dock;
		}

        internal static void SetLocation(object control, global::System.Drawing.Point location)
		{
			((global::System.Windows.Forms.Control)control).Location = location;
		}

        internal static void SetMainView(object grid, object view)
		{
			((global::DevExpress.XtraGrid.GridControl)grid).MainView = (global::DevExpress.XtraGrid.Views.Base.BaseView)view;
		}

        internal static void SetControlName(object control, object name)
		{
			((global::System.Windows.Forms.Control)control).Name = (string)name;
		}

        internal static void SetControlSize(object control, global::System.Drawing.Size size)
		{
			((global::System.Windows.Forms.Control)control).Size = size;
		}

        internal static void SetTabIndex(object control, int index)
		{
			((global::System.Windows.Forms.Control)control).TabIndex = index;
		}

        internal static object GetViewCollection(object grid)
		{
			return ((global::DevExpress.XtraGrid.GridControl)grid).ViewCollection;
		}

        internal static void AddViews(object collection, object views)
		{
			((global::DevExpress.XtraGrid.Repository.ViewRepositoryCollection)collection).AddRange((global::DevExpress.XtraGrid.Views.Base.BaseView[])views);
		}

        internal static object GetToolStripItems(object toolStrip)
		{
			return ((global::System.Windows.Forms.ToolStrip)toolStrip).Items;
		}

        internal static void AddToolStripItems(object collection, object items)
		{
			((global::System.Windows.Forms.ToolStripItemCollection)collection).AddRange((global::System.Windows.Forms.ToolStripItem[])items);
		}

        internal static void SetToolStripItemName(object item, object name)
		{
			((global::System.Windows.Forms.ToolStripItem)item).Name = (string)name;
		}

        internal static void SetToolStripItemSize(object item, global::System.Drawing.Size size)
		{
			((global::System.Windows.Forms.ToolStripItem)item).Size = size;
		}

        internal static void SetToolStripItemText(object item, object text)
		{
			((global::System.Windows.Forms.ToolStripItem)item).Text = (string)text;
		}

        internal static void AddToolStripItemClick(object item, object handler)
		{
			((global::System.Windows.Forms.ToolStripItem)item).Click += (global::System.EventHandler)handler;
		}

        internal static object GetViewColumns(object view)
		{
			return ((global::DevExpress.XtraGrid.Views.Base.ColumnView)view).Columns;
		}

        internal static void AddColumns(object collection, object columns)
		{
			((global::DevExpress.XtraGrid.Columns.GridColumnCollection)collection).AddRange((global::DevExpress.XtraGrid.Columns.GridColumn[])columns);
		}

        internal static void SetViewGridControl(object view, object grid)
		{
			((global::DevExpress.XtraGrid.Views.Base.BaseView)view).GridControl = (global::DevExpress.XtraGrid.GridControl)grid;
		}

        internal static void SetViewName(object view, object name)
		{
			((global::DevExpress.XtraGrid.Views.Base.BaseView)view).Name = (string)name;
		}

        internal static object GetOptionsSelection(object view)
		{
			return ((global::DevExpress.XtraGrid.Views.Grid.GridView)view).OptionsSelection;
		}

        internal static void SetMultiSelect(object options, bool value)
		{
			((global::DevExpress.XtraGrid.Views.Base.ColumnViewOptionsSelection)options).MultiSelect = value;
		}

        internal static object GetOptionsView(object view)
		{
			return ((global::DevExpress.XtraGrid.Views.Grid.GridView)view).OptionsView;
		}

        internal static void SetColumnAutoWidth(object options, bool value)
		{
			((global::DevExpress.XtraGrid.Views.Grid.GridOptionsView)options).ColumnAutoWidth = value;
		}

        internal static void SetShowFooter(object options, bool value)
		{
			((global::DevExpress.XtraGrid.Views.Grid.GridOptionsView)options).ShowFooter = value;
		}

        internal static void SetShowGroupPanel(object options, bool value)
		{
			((global::DevExpress.XtraGrid.Views.Grid.GridOptionsView)options).ShowGroupPanel = value;
		}

        internal static void AddViewDoubleClick(object view, object handler)
		{
			((global::DevExpress.XtraGrid.Views.Base.BaseView)view).DoubleClick += (global::System.EventHandler)handler;
		}

        internal static object GetAppearanceCell(object column)
		{
			// Column cell appearance is an AppearanceObjectEx, while the header appearance from
			// GetAppearanceHeader is a plain AppearanceObject, hence two separate options getters.
			return ((global::DevExpress.XtraGrid.Columns.GridColumn)column).AppearanceCell;
		}

        internal static object GetAppearanceExOptions(object appearance)
		{
			return ((global::DevExpress.Utils.AppearanceObjectEx)appearance).Options;
		}

        internal static void SetUseTextOptions(object options, bool value)
		{
			((global::DevExpress.Utils.AppearanceOptions)options).UseTextOptions = value;
		}

        internal static object GetTextOptions(object appearance)
		{
			return ((global::DevExpress.Utils.AppearanceObject)appearance).TextOptions;
		}

        internal static void SetHAlignment(object textOptions, global::DevExpress.Utils.HorzAlignment alignment)
		{
			((global::DevExpress.Utils.TextOptions)textOptions).HAlignment = alignment;
		}

        internal static object GetAppearanceHeader(object column)
		{
			return ((global::DevExpress.XtraGrid.Columns.GridColumn)column).AppearanceHeader;
		}

        internal static object GetAppearanceOptions(object appearance)
		{
			return ((global::DevExpress.Utils.AppearanceObject)appearance).Options;
		}

        internal static void SetColumnCaption(object column, object caption)
		{
			((global::DevExpress.XtraGrid.Columns.GridColumn)column).Caption = (string)caption;
		}

        internal static void SetColumnFieldName(object column, object fieldName)
		{
			((global::DevExpress.XtraGrid.Columns.GridColumn)column).FieldName = (string)fieldName;
		}

        internal static void SetColumnFixed(object column, global::DevExpress.XtraGrid.Columns.FixedStyle style)
		{
			((global::DevExpress.XtraGrid.Columns.GridColumn)column).Fixed = style;
		}

        internal static void SetColumnName(object column, object name)
		{
			((global::DevExpress.XtraGrid.Columns.GridColumn)column).Name = (string)name;
		}

    }
}
