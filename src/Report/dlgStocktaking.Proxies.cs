/*
 * Bundles single-step static helpers into the stocktaking dialog's partial class. Each helper
 * takes its operands, mostly typed as object, and casts them to concrete WinForms, DevExpress,
 * ADO.NET or SQLite types. It then performs exactly one property access, event subscription or
 * method call and returns any result boxed as object. The helpers keep no fields or shared state,
 * so they can be called in any order. Two exceptions are ordering rules of the wrapped APIs:
 * layout resumption before PerformLayout, and enumerator protocol. A cast to the wrong runtime
 * type throws InvalidCastException inside the helper.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
namespace obriTro.Report
{
    public partial class dlgStocktaking : DevExpress.XtraEditors.XtraForm, ZalneNex.Interface.IRefresh, ZalneNex.Interface.IPrint, ZalneNex.Interface.IExport
    {
        /// <summary>
        /// Casts formatInfo to DevExpress FormatInfo and sets its FormatType. The NoInlining
        /// attribute on this and every other helper keeps the JIT from inlining it, so each helper
        /// remains its own frame in stack traces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormatType(object formatInfo, DevExpress.Utils.FormatType formatType)
        {
            ((DevExpress.Utils.FormatInfo)formatInfo).FormatType = formatType;
        }
        /// <summary>
        /// Color is a struct, so the caller receives its own copy of the predefined blue value, for
        /// instance to assign to a cell appearance obtained through GetAppearance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }
        /// <summary>
        /// Assigning replaces any menu already attached to the control; a null menu casts without
        /// error and leaves the control with no context menu.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetContextMenuStrip(object control, object menu)
        {
            ((System.Windows.Forms.Control)control).ContextMenuStrip = (System.Windows.Forms.ContextMenuStrip)menu;
        }
        /// <summary>
        /// The cast accepts a GridView or any other BaseView subclass; MainView is the view the
        /// grid actually displays.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMainView(object grid, object view)
        {
            ((DevExpress.XtraGrid.GridControl)grid).MainView = (DevExpress.XtraGrid.Views.Base.BaseView)view;
        }
        /// <summary>
        /// Returned as object so that AddViewRange can cast it back to ViewRepositoryCollection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetViewCollection(object grid)
        {
            return ((DevExpress.XtraGrid.GridControl)grid).ViewCollection;
        }
        /// <summary>
        /// views must be an array whose runtime type converts to BaseView[]; array covariance lets
        /// a GridView[] pass, while an object[] holding views fails the cast and throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddViewRange(object collection, object views)
        {
            ((DevExpress.XtraGrid.Repository.ViewRepositoryCollection)collection).AddRange((DevExpress.XtraGrid.Views.Base.BaseView[])views);
        }
        /// <summary>
        /// When set to true, pressing Enter in the editor moves focus to the next control in tab
        /// order instead of leaving it in the editor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEnterMoveNextControl(object edit, bool value)
        {
            ((DevExpress.XtraEditors.TextEdit)edit).EnterMoveNextControl = value;
        }
        /// <summary>
        /// handler must be a System.EventHandler delegate; each call adds another subscription, so
        /// registering the same handler twice makes it run twice per change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddEditValueChanged(object edit, object handler)
        {
            ((DevExpress.XtraEditors.BaseEdit)edit).EditValueChanged += (System.EventHandler)handler;
        }
        /// <summary>
        /// NullText is what the repository item shows when the edit value is empty; text must be a
        /// string or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNullText(object item, object text)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)item).NullText = (string)text;
        }
        /// <summary>
        /// Like the other subscription helpers, repeated calls stack handlers rather than replacing
        /// them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddDoubleClick(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).DoubleClick += (System.EventHandler)handler;
        }
        /// <summary>
        /// AutoScaleDimensions records the size the layout was designed at; WinForms compares it
        /// with the current font or DPI, according to the mode set by SetAutoScaleMode, to scale
        /// child controls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object container, SizeF size)
        {
            ((System.Windows.Forms.ContainerControl)container).AutoScaleDimensions = size;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object container, System.Windows.Forms.AutoScaleMode mode)
        {
            ((System.Windows.Forms.ContainerControl)container).AutoScaleMode = mode;
        }
        /// <summary>
        /// ClientSize excludes the border and title bar, so the outer form ends up larger than the
        /// given size.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, Size size)
        {
            ((System.Windows.Forms.Form)form).ClientSize = size;
        }
        /// <summary>
        /// Returns the live ControlCollection, so adding a control to it parents that control right
        /// away.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }
        /// <summary>
        /// name must be a string or null; GetControlName reads the same property back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetName(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }
        /// <summary>
        /// FormClosing handlers receive FormClosingEventArgs, whose CloseReason GetCloseReason
        /// extracts; setting Cancel on those args keeps the form open.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormClosing(object form, object handler)
        {
            ((System.Windows.Forms.Form)form).FormClosing += (System.Windows.Forms.FormClosingEventHandler)handler;
        }
        /// <summary>
        /// The Load event fires once, before the form is first shown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLoad(object form, object handler)
        {
            ((System.Windows.Forms.Form)form).Load += (System.EventHandler)handler;
        }
        /// <summary>
        /// ResumeLayout(false) re-enables layout logic without running a layout pass; a later
        /// PerformLayout call, as done by PerformControlLayout, runs the pending pass, while true
        /// runs it at once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }
        /// <summary>
        /// EndInit closes a BeginInit/EndInit batch on components such as grids and views so they
        /// apply the properties set in between; objects not implementing ISupportInitialize fail
        /// the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndInitialize(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).EndInit();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).PerformLayout();
        }
        /// <summary>
        /// Same as ResumeControlLayout, but the cast demands a DevExpress XtraForm, so an ordinary
        /// Control is rejected here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object form, bool performLayout)
        {
            ((DevExpress.XtraEditors.XtraForm)form).ResumeLayout(performLayout);
        }
        /// <summary>
        /// Hands out Main.Instance typed as object; ShowMdiChild casts it back to Main.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMainInstance()
        {
            return Main.Instance;
        }
        /// <summary>
        /// main must be a Main and form a System.Windows.Forms.Form; the form is passed to
        /// Main.ShowMdiChild unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowMdiChild(object main, object form)
        {
            ((Main)main).ShowMdiChild((System.Windows.Forms.Form)form);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            b.s.DycTmKFzxfyX4();
        }
        /// <summary>
        /// DateTime.Now is local time read at each call, so two calls in a row can return different
        /// values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }
        /// <summary>
        /// The cast requires a GridView specifically, not just any BaseView, before the shared
        /// DevFunc.InitGrid setup is applied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitGrid(object view)
        {
            ZalneNex.Dev.DevFunc.InitGrid((DevExpress.XtraGrid.Views.Grid.GridView)view);
        }
        /// <summary>
        /// Editable set to false stops in-place editing of the view's cells; the options object
        /// must be a ColumnViewOptionsBehavior.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditable(object options, bool value)
        {
            ((DevExpress.XtraGrid.Views.Base.ColumnViewOptionsBehavior)options).Editable = value;
        }
        /// <summary>
        /// The handler runs for each cell as it is painted and receives RowCellCustomDrawEventArgs,
        /// which GetDrawColumn, GetCellValue and GetAppearance unpack.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCustomDrawCell(object view, object handler)
        {
            ((DevExpress.XtraGrid.Views.Grid.GridView)view).CustomDrawCell += (DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler)handler;
        }
        /// <summary>
        /// Only the combo box is cast; the GoodsPartInfo value is already typed and goes straight
        /// to ThisPublic.InitGoodsPartInfo.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitGoodsPartInfo(object comboBox, obriTro.Data.GoodsPartInfo infoType)
        {
            obriTro.Data.ThisPublic.InitGoodsPartInfo((DevExpress.XtraEditors.ComboBoxEdit)comboBox, infoType);
        }
        /// <summary>
        /// The long result is returned without boxing and matches the nID parameter type of
        /// GetStocktakingInfo.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long GetTempStocktaking()
        {
            return obriTro.Data.DataCRUD.GetTempStocktaking();
        }
        /// <summary>
        /// The result of DataCRUD.GetStocktakingInfo comes back as object, so its user must cast it
        /// to the actual type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStocktakingInfo(long nID)
        {
            return obriTro.Data.DataCRUD.GetStocktakingInfo(nID);
        }
        /// <summary>
        /// For example, format "{0}-{1}" with 3 and "A" yields "3-A"; a null argument formats as
        /// empty text, while a null format or a placeholder above {1} throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatTwo(object format, object arg0, object arg1)
        {
            return string.Format((string)format, arg0, arg1);
        }
        /// <summary>
        /// DataSource accepts any bindable object such as a DataTable or DataView; GetDataSource
        /// returns exactly what was assigned, so a later cast must match that type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDataSource(object grid, object dataSource)
        {
            ((DevExpress.XtraGrid.GridControl)grid).DataSource = dataSource;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewStocktakingNo()
        {
            return obriTro.Data.DataCRUD.GetNewStocktakingNo();
        }
        /// <summary>
        /// Returns the shared DevColumnConfig.Instance, the object InitGridColumnConfig expects as
        /// its config argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnConfig()
        {
            return ZalneNex.Dev.DevColumnConfig.Instance;
        }
        /// <summary>
        /// The Name comes back as object and fits the string name parameter of
        /// InitGridColumnConfig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlName(object control)
        {
            return ((System.Windows.Forms.Control)control).Name;
        }
        /// <summary>
        /// config must be a DevColumnConfig, view a BaseView, menu a ContextMenuStrip and name a
        /// string or null; all four are forwarded unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitGridColumnConfig(object config, object view, object menu, object name)
        {
            ((ZalneNex.Dev.DevColumnConfig)config).InitGridColumnConfig((DevExpress.XtraGrid.Views.Base.BaseView)view, (System.Windows.Forms.ContextMenuStrip)menu, (string)name);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHelpManager()
        {
            return ZalneNex.Utility.HelpManager.Instance;
        }
        /// <summary>
        /// The control argument is forwarded uncast, unlike most helpers here; the manager must be
        /// a HelpManager such as the one from GetHelpManager.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddHelp(object manager, object control, ZalneNex.Utility.HelpType htType)
        {
            ((ZalneNex.Utility.HelpManager)manager).Add(control, htType);
        }
        /// <summary>
        /// Differs from AddHelp only in calling HelpManager.AddClick instead of Add.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddHelpClick(object manager, object control, ZalneNex.Utility.HelpType htType)
        {
            ((ZalneNex.Utility.HelpManager)manager).AddClick(control, htType);
        }
        /// <summary>
        /// Yields the column of the cell being painted; GetFieldName reads its FieldName, which
        /// StringEquals can compare with a field name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDrawColumn(object args)
        {
            return ((DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs)args).Column;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFieldName(object column)
        {
            return ((DevExpress.XtraGrid.Columns.GridColumn)column).FieldName;
        }
        /// <summary>
        /// The string == operator compares contents ordinally and case-sensitively, so "Qty" and
        /// "qty" are unequal; two nulls compare equal, and a non-string argument fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object args)
        {
            return ((DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs)args).CellValue;
        }
        /// <summary>
        /// Appearance is declared on CustomDrawEventArgs, the base of RowCellCustomDrawEventArgs,
        /// so the same args passed to GetDrawColumn also pass this cast; changing it affects only
        /// the cell currently drawn.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAppearance(object args)
        {
            return ((DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs)args).Appearance;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSpecialGoods()
        {
            return obriTro.Data.ThisPublic.GetSpecialGoods();
        }
        /// <summary>
        /// For example, "Item {0}" with 7 yields "Item 7"; a placeholder above {0} throws
        /// FormatException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatOne(object format, object arg0)
        {
            return string.Format((string)format, arg0);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataMgr()
        {
            return obriTro.Data.DataMgr.Instance;
        }
        /// <summary>
        /// db must be a ZalneNex.Db.Sqlite and sql a string; the table produced by ExecuteForTable
        /// is returned as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ExecuteForTable(object db, object sql)
        {
            return ((ZalneNex.Db.Sqlite)db).ExecuteForTable((string)sql);
        }
        /// <summary>
        /// EditValue is the editor's underlying value, which can differ in type from the displayed
        /// Text read by GetControlText.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEditValue(object edit)
        {
            return ((DevExpress.XtraEditors.BaseEdit)edit).EditValue;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((System.Windows.Forms.Control)control).Text;
        }
        /// <summary>
        /// Trim removes leading and trailing whitespace, so "  A1 " becomes "A1"; a null argument
        /// throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimString(object text)
        {
            return ((string)text).Trim();
        }
        /// <summary>
        /// Exact negation of StringEquals, with the same ordinal, case-sensitive and null rules.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringNotEquals(object left, object right)
        {
            return (string)left != (string)right;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object checkEdit)
        {
            return ((DevExpress.XtraEditors.CheckEdit)checkEdit).Checked;
        }
        /// <summary>
        /// args must be an object[] at runtime, and a string[] also passes through array
        /// covariance; elements fill {0}, {1} and so on in order, so "{0}/{1}/{2}" with "a", "b",
        /// "c" yields "a/b/c".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatArray(object format, object args)
        {
            return string.Format((string)format, (object[])args);
        }
        /// <summary>
        /// string.Concat treats null as empty, so "ab" and null give "ab" rather than throwing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }
        /// <summary>
        /// Reading Length on a null string throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetLength(object text)
        {
            return ((string)text).Length;
        }
        /// <summary>
        /// Deletes count characters starting at startIndex; dropping the final comma of "1,2," is
        /// Remove(3, 1), with 3 being GetLength minus one, giving "1,2". A range past the end
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RemoveChars(object text, int startIndex, int count)
        {
            return ((string)text).Remove(startIndex, count);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataSource(object grid)
        {
            return ((DevExpress.XtraGrid.GridControl)grid).DataSource;
        }
        /// <summary>
        /// DefaultView is the single DataView each table keeps, so a filter set on it through
        /// SetRowFilter persists and affects every binding that uses that view.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDefaultView(object table)
        {
            return ((DataTable)table).DefaultView;
        }
        /// <summary>
        /// The filter uses DataColumn expression syntax such as "Qty &gt; 0"; a malformed
        /// expression throws when assigned, and a valid one stays in force until replaced.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowFilter(object view, object filter)
        {
            ((DataView)view).RowFilter = (string)filter;
        }
        /// <summary>
        /// Because this helper is never inlined, the MethodBase returned describes this helper
        /// itself, not the method that called it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentMethod()
        {
            return System.Reflection.MethodBase.GetCurrentMethod();
        }
        /// <summary>
        /// exception must be an Exception, method a MethodBase and args a string[] or null; all
        /// three go to PublicFunc.ShowExceptionErr, whose result is returned as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ShowExceptionErr(object exception, object method, object args)
        {
            return ZalneNex.PublicFunc.ShowExceptionErr((Exception)exception,
                (System.Reflection.MethodBase)method, (String[])args);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PrintGrid(object grid, object title)
        {
            // The title is cast to string and passed with the grid to ThisPublic.Print; ExportGrid
            // below does the same with ThisPublic.Export.
            obriTro.Data.ThisPublic.Print((DevExpress.XtraGrid.GridControl)grid, (String)title);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ExportGrid(object grid, object title)
        {
            obriTro.Data.ThisPublic.Export((DevExpress.XtraGrid.GridControl)grid,
                (String)title);
        }
        /// <summary>
        /// ToolStripItem covers the items of a ContextMenuStrip, so this subscribes menu entries
        /// such as those of the menu attached by SetContextMenuStrip.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddItemClick(object item, object handler)
        {
            ((System.Windows.Forms.ToolStripItem)item).Click += (System.EventHandler)handler;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFocusedDataRow(object view)
        {
            // Returns the DataRow behind the focused grid row, which SetRowValue and GetRowValue
            // can then write or read; it can be null when the focused row has no data row, such as
            // a group row.
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)view).GetFocusedDataRow();
        }
        /// <summary>
        /// The DataRow indexer looks the column up by name; an unknown name or a value that cannot
        /// be stored in the column's type throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowValue(object row, object columnName, object value)
        {
            ((DataRow)row)[(string)columnName] = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CopyView(object view)
        {
            obriTro.Data.ThisPublic.Copy((DevExpress.XtraGrid.Views.Grid.GridView)view);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void MsgError(object message)
        {
            ZalneNex.Dev.PublicFunc.MsgError((string)message);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object row, object columnName)
        {
            // An empty field comes back as DBNull.Value rather than null, which is the kind of
            // value IsNull and IsNullOr are given.
            return ((DataRow)row)[(string)columnName];
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DoPrintPOS(object content)
        {
            obriTro.POS.Print.PrinterHandler.DoPrintPOS((string)content);
        }
        /// <summary>
        /// A disabled control ignores mouse and keyboard input and cannot take focus.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEnabled(object control, bool value)
        {
            ((System.Windows.Forms.Control)control).Enabled = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SendKeysText(object keys)
        {
            // SendKeys.Send queues keystrokes to the active application using codes such as
            // "{TAB}" or "{ENTER}"; it needs a running message loop to deliver them.
            System.Windows.Forms.SendKeys.Send((String)keys);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.Keys GetKeyCode(object args)
        {
            // KeyCode holds the pressed key without modifier flags, so Shift+Enter still reports
            // Enter.
            return ((System.Windows.Forms.KeyEventArgs)args).KeyCode;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PlayErrorSound()
        {
            ZalneNex.PublicFunc.PlayErrorSound();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGoodsInfo(object code)
        {
            return obriTro.Data.DataCRUD.GetGoodsInfo((string)code);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRows(object table)
        {
            // Rows is a DataRowCollection, which derives from InternalDataCollectionBase and is
            // therefore accepted by GetCollectionEnumerator.
            return ((DataTable)table).Rows;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object collection)
        {
            // The enumerator must be advanced with MoveNext, and that call must return true,
            // before GetCurrent is read; iteration ends when MoveNext returns false.
            return ((InternalDataCollectionBase)collection).GetEnumerator();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }
        /// <summary>
        /// Forwards both arguments to the two-argument PublicFunc.IsNull overload and returns its
        /// result boxed as object; the helper below uses the one-argument overload that returns
        /// bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object IsNullOr(object value, object defaultValue)
        {
            return ZalneNex.PublicFunc.IsNull(value, defaultValue);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNull(object value)
        {
            return ZalneNex.PublicFunc.IsNull(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedRows(object view)
        {
            // Returns row handles, which follow the view's current sort and filter, not
            // data-source indices; GetRowHandle converts an index to a handle, and under a reverse
            // sort of three rows index 0 maps to the last handle.
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)view).GetSelectedRows();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void UnselectRow(object view, int rowHandle)
        {
            ((DevExpress.XtraGrid.Views.Base.ColumnView)view).UnselectRow(rowHandle);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRowHandle(object view, int dataSourceIndex)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)view).GetRowHandle(dataSourceIndex);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFocusedRowHandle(object view, int rowHandle)
        {
            ((DevExpress.XtraGrid.Views.Base.ColumnView)view).FocusedRowHandle = rowHandle;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SelectRow(object view, int rowHandle)
        {
            ((DevExpress.XtraGrid.Views.Base.ColumnView)view).SelectRow(rowHandle);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PlayOKSound()
        {
            ZalneNex.PublicFunc.PlayOKSound();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MoveNext(object enumerator)
        {
            // Returns true while another element is available; GetCurrent is valid only after a
            // true result.
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSummaryValue(object summaryItem)
        {
            // SummaryValue is the calculated result of a grid summary item, returned boxed as
            // object.
            return ((DevExpress.XtraGrid.GridSummaryItem)summaryItem).SummaryValue;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetChangedColumn(object args)
        {
            // CellValueChanged args carry the changed column, the row handle and the new value;
            // GetDataRow turns the handle into the underlying DataRow.
            return ((DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs)args).Column;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetChangedRowHandle(object args)
        {
            return ((DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs)args).RowHandle;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataRow(object view, int rowHandle)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)view).GetDataRow(rowHandle);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetChangedValue(object args)
        {
            return ((DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs)args).Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double RoundValue(double value, int digits)
        {
            // Math.Round rounds exact halves to even: 0.125 to two digits gives 0.12 while 0.375
            // gives 0.38; digits outside 0 to 15 throws ArgumentOutOfRangeException.
            return Math.Round(value, digits);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditValue(object edit, object value)
        {
            ((DevExpress.XtraEditors.BaseEdit)edit).EditValue = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.CloseReason GetCloseReason(object args)
        {
            // CloseReason tells, for example, a user close (UserClosing) from one caused by the
            // MDI parent closing (MdiFormClosing) or by Application.Exit (ApplicationExitCall).
            return ((System.Windows.Forms.FormClosingEventArgs)args).CloseReason;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MsgQuestion(object message)
        {
            // Returns the bool answer from PublicFunc.MsgQuestion for the given string message.
            return ZalneNex.Dev.PublicFunc.MsgQuestion((string)message);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformButtonClick(object button)
        {
            ((DevExpress.XtraEditors.BaseButton)button).PerformClick();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ShowImportSelect()
        {
            return obriTro.SysManage.Import.frmImportSelect_Stocking.Show();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ViewToTable(object view)
        {
            // ToTable copies the rows currently visible through the view, with its filter and sort
            // applied, into a new DataTable; edits to the copy leave the source table unchanged.
            return ((DataView)view).ToTable();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ParseDouble(object text)
        {
            // double.Parse uses the current culture, so "12.5" parses to 12.5 only where the
            // decimal separator is a dot; non-numeric text throws FormatException and null throws
            // ArgumentNullException.
            return double.Parse((string)text);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void MsgSuccess(object message)
        {
            ZalneNex.Dev.PublicFunc.MsgSuccess((string)message);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumns(object table)
        {
            return ((DataTable)table).Columns;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumn(object columns, object columnName)
        {
            // The column indexer returns null rather than throwing when no column has that name,
            // falling back to a case-insensitive match first.
            return ((DataColumnCollection)columns)[(string)columnName];
        }
        /// <summary>
        /// The key columns must belong to the table and their values must be unique, otherwise the
        /// assignment throws; FindRow depends on this key being set first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPrimaryKey(object table, object keyColumns)
        {
            ((DataTable)table).PrimaryKey = (DataColumn[])keyColumns;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FindRow(object rows, object key)
        {
            // Find returns the row whose primary key equals key, or null if none does; a table
            // without a primary key throws MissingPrimaryKeyException.
            return ((DataRowCollection)rows).Find(key);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ExecuteScale(object db, object sql, object args)
        {
            // args must be an object[] or null; the query text and arguments go to
            // Sqlite.ExecuteScale, whose result is returned as object.
            return ((ZalneNex.Db.Sqlite)db).ExecuteScale((string)sql, (object[])args);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ExecuteNonQuery(object db, object sql, object args)
        {
            // Same casting as ExecuteScale; the int returned by ExecuteNonQuery is passed through
            // unchanged.
            return ((ZalneNex.Db.Sqlite)db).ExecuteNonQuery((string)sql, (object[])args);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateCommand(object connection)
        {
            // The new SQLiteCommand is bound to the given connection, and whoever receives it is
            // responsible for disposing it.
            return ((System.Data.SQLite.SQLiteConnection)connection).CreateCommand();
        }
    }
}
