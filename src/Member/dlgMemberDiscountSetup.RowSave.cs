/*
 * Handlers for the member discount dialog: one stamps an option value onto every row of each of
 * two grids, one normalises discount edits in the right grid's view, and one saves the right
 * grid's rows one at a time. It also holds static one-line wrappers, each of which casts an object
 * argument to a WinForms or DevExpress type and then reads or sets one member. Every row walk uses
 * an IEnumerator and disposes it in a finally block when it is IDisposable, as foreach would.
 * OnDiscountCellValueChanged uses the mwJbuic9fU field as a busy flag around its work.
 * SaveDiscountRows calls wf(vy()) before the loop, then wh(vy()) if every row succeeds or wg(vy())
 * if any row fails.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace obriTro.Member
{
    /// <summary>
    /// 会员折扣设置
    /// </summary>
    public partial class dlgMemberDiscountSetup : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Writes the same value, taken from Rk55KmXBL through Sh5JOfFQMCFn9pUNNdA, into one column
        /// of every row yielded for dgvLeftGrid's table; if that source is not a DataTable, the as
        /// cast passes null on.
        /// </summary>
        private void ApplyUpperGridOption(object sender, EventArgs e)
        {
            DataTable table = iIdg1EFeebm23yinrPl(dgvLeftGrid) as DataTable;
            // Each item yielded must be a DataRowView, or the cast inside the loop throws
            // InvalidCastException; an empty table just skips the loop.
            IEnumerator rows = (IEnumerator)bGrL6EF05yeg89ktnFK(YPdcfmFtx50PoBws24l(table));
            try
            {
                while (NLXN59FydnwK9ai7CDd(rows))
                {
                    DataRowView row = (DataRowView)m6USQ4FHciuiKw6U5xE(rows);
                    // The value is read again for every row, so all rows get whatever the control
                    // holds at that moment.
                    f57U5cFY23iFPQM9dGh(row, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(70944), (object)Sh5JOfFQMCFn9pUNNdA(Rk55KmXBL));
                }
            }
            finally
            {
                // Only enumerators that implement IDisposable are disposed; the finally block
                // still runs if a row cast or write throws.
                IDisposable disposable = rows as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
        }

        /// <summary>
        /// Same walk as ApplyUpperGridOption, but over dgvRightGrid's table, using the value from
        /// va and a different column name.
        /// </summary>
        private void ApplyLowerGridOption(object sender, EventArgs e)
        {
            DataTable table = iIdg1EFeebm23yinrPl(dgvRightGrid) as DataTable;
            IEnumerator rows = (IEnumerator)bGrL6EF05yeg89ktnFK(YPdcfmFtx50PoBws24l(table));
            try
            {
                while (NLXN59FydnwK9ai7CDd(rows))
                {
                    DataRowView row = (DataRowView)m6USQ4FHciuiKw6U5xE(rows);
                    f57U5cFY23iFPQM9dGh(row, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(70954), (object)Sh5JOfFQMCFn9pUNNdA(va));
                }
            }
            finally
            {
                IDisposable disposable = rows as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
        }

        /// <summary>
        /// Handles value changes in gvRight: it rewrites a related field from the edited number and
        /// then refreshes the view.
        /// </summary>
        private void OnDiscountCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // The handler does nothing unless Tajb5eUKA(388) returns true.
            if (!PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.Tajb5eUKA(388))
            {
                return;
            }
            // While the body runs, the flag is true, so any nested call made during the writes
            // below returns at once instead of recursing.
            if (mwJbuic9fU)
            {
                return;
            }
            mwJbuic9fU = true;
            // The row handle from the event is turned into a DataRow through gvRight; this assumes
            // the view is bound to DataRow items.
            DataRow row = (DataRow)p7H3GGFPtUra095TttW(gvRight, irZvlCF8cND98ZPTPMO(e));
            // Acts only when the changed column matches one name and the new value is a boxed
            // double; an int, a decimal or DBNull skips straight to the refresh.
            if (we(WiiHDuFaUY2Uj4sLSoL(SEh4iIFm7WkpJhnIa5N(e)), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(70964))
                && rifOcaijYUQQ6fGRJnX(e) is double)
            {
                double value = (double)rifOcaijYUQQ6fGRJnX(e);
                // Zero or a negative entry, such as -5, writes 100 into the target field; a
                // positive entry, such as 9.5, writes quObgdiboTsFkkvxIZ9(9.5) into a different
                // field name.
                if (value <= 0d)
                {
                    L7ycGmFTv2Hi9tGZavm(row, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(70982), (object)100d);
                }
                else
                {
                    L7ycGmFTv2Hi9tGZavm(row, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(71004), (object)quObgdiboTsFkkvxIZ9(value));
                }
            }
            // The refresh runs for every change that passes the guards, whether or not a value was
            // written.
            pXFgV4ivI0NVdbZmQtR(gvRight);
            mwJbuic9fU = false;
        }

        /// <summary>
        /// Saves each row of the right grid in turn and reports one overall result.
        /// </summary>
        private void SaveDiscountRows(object sender, EventArgs e)
        {
            // Unlike the handler above, this one returns when Tajb5eUKA(392) is true.
            if (PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.Tajb5eUKA(392))
            {
                return;
            }
            DataTable table = iIdg1EFeebm23yinrPl(dgvRightGrid) as DataTable;
            // When the count is zero, only the message is shown, and wf, wh and wg are never
            // called.
            if (yVtXKEF3g2L18VVdZvB(wd(table)) == 0)
            {
                e38sMsFwFPfBI95Ga0w(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(71022));
                return;
            }
            // Every path past this point ends in exactly one call to wh or wg with the same vy()
            // value.
            wf(vy());
            bool succeeded = true;
            IEnumerator rows = (IEnumerator)Il9xr2idy4WPr9NAYM6(wd(table));
            try
            {
                while (NLXN59FydnwK9ai7CDd(rows))
                {
                    DataRow row = (DataRow)m6USQ4FHciuiKw6U5xE(rows);
                    // The field must hold a boxed double; DBNull or any other type throws
                    // InvalidCastException, which the catch below counts as failure.
                    double discount = (double)ywlm2oF7Cr4Ls7xAKJU(row, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(71048));
                    // True for any value except exactly 100: 95 gives true and 100 gives false.
                    bool hasDiscount = discount != 100d;
                    bool flag = (bool)ywlm2oF7Cr4Ls7xAKJU(row, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(71066));
                    // The key passed first is the field's ToString() text; a false result stops
                    // the loop, so later rows are not sent.
                    if (!A9RkcMiGXdaHJ1kNade(ywlm2oF7Cr4Ls7xAKJU(row, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(71090)).ToString(), discount, hasDiscount, flag))
                    {
                        succeeded = false;
                        break;
                    }
                }
            }
            catch
            {
                // Any exception in the loop, including a failed cast, ends the loop and marks the
                // save as failed.
                succeeded = false;
            }
            finally
            {
                // Disposal runs after the catch, so the enumerator is released on success, on a
                // false result and on an exception.
                IDisposable disposable = rows as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
            // On success, wh is called and a message goes through mdSJ2siDxfFk980AWrh; on failure,
            // wg is called and e38sMsFwFPfBI95Ga0w shows a different text.
            if (succeeded)
            {
                wh(vy());
                mdSJ2siDxfFk980AWrh(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(71120));
            }
            else
            {
                wg(vy());
                e38sMsFwFPfBI95Ga0w(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(71098));
            }
        }

        /// <summary>
        /// Passes txtRate and the value read from chkRate to s8CnVoiVtNIq2N88DLj, so txtRate is
        /// updated each time this handler runs.
        /// </summary>
        private void UpdateDiscountEditor(object sender, EventArgs e)
        {
            s8CnVoiVtNIq2N88DLj(txtRate, Sh5JOfFQMCFn9pUNNdA(chkRate));
        }

        /// <summary>
        /// A null target throws NullReferenceException here, and a non-IDisposable one throws
        /// InvalidCastException, so callers check for null first, as the row walks above do.
        /// </summary>
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        /// <summary>
        /// Can reach the protected Dispose(bool) because this static method belongs to the same
        /// class as the instance it casts to.
        /// </summary>
        internal static void DisposeForm(object form, bool disposing)
        {
            ((dlgMemberDiscountSetup)form).Dispose(disposing);
        }

        /// <summary>
        /// Under the ISupportInitialize contract, each BeginInit call must be matched by an EndInit
        /// call on the same object.
        /// </summary>
        internal static void BeginInitObject(object target)
        {
            ((System.ComponentModel.ISupportInitialize)target).BeginInit();
        }

        /// <summary>
        /// Layout stays suspended until a matching ResumeLayout call on the same control.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static object GetComboBoxProperties(object editor)
        {
            // The properties come back typed as object, so the caller must cast them again;
            // passing another editor type throws InvalidCastException.
            return ((ComboBoxEdit)editor).Properties;
        }

        internal static object GetTextEditProperties(object editor)
        {
            return ((TextEdit)editor).Properties;
        }

        internal static object GetCheckEditProperties(object editor)
        {
            return ((CheckEdit)editor).Properties;
        }

        internal static object GetCalcEditProperties(object editor)
        {
            return ((CalcEdit)editor).Properties;
        }

        internal static void SuspendFormLayout(object form)
        {
            ((XtraForm)form).SuspendLayout();
        }

        /// <summary>
        /// A null menu casts to null and clears the control's context menu.
        /// </summary>
        internal static void SetContextMenuStrip(object control, object menu)
        {
            ((Control)control).ContextMenuStrip = (ContextMenuStrip)menu;
        }

        internal static void SetDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        internal static void SetLocation(object control, System.Drawing.Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void SetMainView(object grid, object view)
        {
            ((GridControl)grid).MainView = (BaseView)view;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetControlSize(object control, System.Drawing.Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        internal static object GetViewCollection(object grid)
        {
            // The collection returned is meant to be passed to AddViews below.
            return ((GridControl)grid).ViewCollection;
        }

        /// <summary>
        /// The argument must really be a BaseView[]; an object[] holding views fails the cast.
        /// </summary>
        internal static void AddViews(object collection, object views)
        {
            ((ViewRepositoryCollection)collection).AddRange((BaseView[])views);
        }

        internal static object GetToolStripItems(object toolStrip)
        {
            return ((ToolStrip)toolStrip).Items;
        }

        /// <summary>
        /// The argument must be a ToolStripItem[] array, added in array order.
        /// </summary>
        internal static void AddToolStripItems(object collection, object items)
        {
            ((ToolStripItemCollection)collection).AddRange((ToolStripItem[])items);
        }

        internal static void SetToolStripItemName(object item, object name)
        {
            ((ToolStripItem)item).Name = (string)name;
        }

        internal static void SetToolStripItemSize(object item, System.Drawing.Size size)
        {
            ((ToolStripItem)item).Size = size;
        }

        internal static void SetToolStripItemText(object item, object text)
        {
            ((ToolStripItem)item).Text = (string)text;
        }

        /// <summary>
        /// Each call adds another subscription, so calling it twice on one item makes the handler
        /// run twice per click.
        /// </summary>
        internal static void AddToolStripItemClick(object item, object handler)
        {
            ((ToolStripItem)item).Click += (EventHandler)handler;
        }

        internal static object GetViewColumns(object view)
        {
            return ((ColumnView)view).Columns;
        }

        /// <summary>
        /// The argument must be a GridColumn[] array; the columns are appended in array order.
        /// </summary>
        internal static void AddColumns(object collection, object columns)
        {
            ((GridColumnCollection)collection).AddRange((GridColumn[])columns);
        }

        internal static void SetViewGridControl(object view, object grid)
        {
            ((BaseView)view).GridControl = (GridControl)grid;
        }

        internal static void SetViewName(object view, object name)
        {
            ((BaseView)view).Name = (string)name;
        }

        internal static object GetOptionsSelection(object view)
        {
            // The options object is returned as object and is meant for SetMultiSelect.
            return ((GridView)view).OptionsSelection;
        }

        internal static void SetMultiSelect(object options, bool value)
        {
            ((ColumnViewOptionsSelection)options).MultiSelect = value;
        }

        internal static object GetOptionsView(object view)
        {
            return ((GridView)view).OptionsView;
        }

        internal static void SetColumnAutoWidth(object options, bool value)
        {
            ((GridOptionsView)options).ColumnAutoWidth = value;
        }

        internal static void SetShowFooter(object options, bool value)
        {
            ((GridOptionsView)options).ShowFooter = value;
        }

        internal static void SetShowGroupPanel(object options, bool value)
        {
            ((GridOptionsView)options).ShowGroupPanel = value;
        }

        /// <summary>
        /// Like AddToolStripItemClick, repeated calls stack handlers on the view.
        /// </summary>
        internal static void AddViewDoubleClick(object view, object handler)
        {
            ((BaseView)view).DoubleClick += (EventHandler)handler;
        }

        internal static object GetAppearanceCell(object column)
        {
            return ((GridColumn)column).AppearanceCell;
        }

        internal static object GetAppearanceExOptions(object appearance)
        {
            // Column cell appearance is an AppearanceObjectEx, so this variant is for cells, while
            // GetAppearanceOptions serves header appearance.
            return ((AppearanceObjectEx)appearance).Options;
        }

        internal static void SetUseTextOptions(object options, bool value)
        {
            ((AppearanceOptions)options).UseTextOptions = value;
        }

        internal static object GetTextOptions(object appearance)
        {
            // Returns the TextOptions object, whose alignment SetHAlignment sets.
            return ((AppearanceObject)appearance).TextOptions;
        }

        internal static void SetHAlignment(object textOptions, HorzAlignment alignment)
        {
            ((DevExpress.Utils.TextOptions)textOptions).HAlignment = alignment;
        }

        internal static object GetAppearanceHeader(object column)
        {
            return ((GridColumn)column).AppearanceHeader;
        }

        internal static object GetAppearanceOptions(object appearance)
        {
            return ((AppearanceObject)appearance).Options;
        }

        internal static void SetColumnCaption(object column, object caption)
        {
            ((GridColumn)column).Caption = (string)caption;
        }

        internal static void SetColumnFieldName(object column, object fieldName)
        {
            ((GridColumn)column).FieldName = (string)fieldName;
        }

        internal static void SetColumnFixed(object column, FixedStyle style)
        {
            ((GridColumn)column).Fixed = style;
        }

        internal static void SetColumnName(object column, object name)
        {
            ((GridColumn)column).Name = (string)name;
        }

        internal static void SetColumnVisible(object column, bool visible)
        {
            ((GridColumn)column).Visible = visible;
        }

        /// <summary>
        /// Column visibility and position are set by separate wrappers, SetColumnVisible and this
        /// one.
        /// </summary>
        internal static void SetColumnVisibleIndex(object column, int index)
        {
            ((GridColumn)column).VisibleIndex = index;
        }

        internal static void SetColumnWidth(object column, int width)
        {
            ((GridColumn)column).Width = width;
        }

        internal static object GetOptionsColumn(object column)
        {
            return ((GridColumn)column).OptionsColumn;
        }

        /// <summary>
        /// Uses the fully qualified OptionsColumn type so the name does not clash with GridColumn's
        /// OptionsColumn property.
        /// </summary>
        internal static void SetAllowEdit(object options, bool value)
        {
            ((DevExpress.XtraGrid.Columns.OptionsColumn)options).AllowEdit = value;
        }

        internal static object GetSummaryItem(object column)
        {
            // The summary item is returned as object and is meant for SetSummaryDisplayFormat and
            // SetSummaryType, which cast it back.
            return ((GridColumn)column).SummaryItem;
        }

        internal static void SetSummaryDisplayFormat(object summaryItem, object format)
        {
            ((GridSummaryItem)summaryItem).DisplayFormat = (string)format;
        }

        internal static void SetSummaryType(object summaryItem, SummaryItemType type)
        {
            ((GridSummaryItem)summaryItem).SummaryType = type;
        }

        internal static object GetDisplayFormat(object column)
        {
            return ((GridColumn)column).DisplayFormat;
        }

        /// <summary>
        /// The format string is applied to values according to the FormatType set through
        /// SetFormatType.
        /// </summary>
        internal static void SetFormatString(object formatInfo, object format)
        {
            ((FormatInfo)formatInfo).FormatString = (string)format;
        }

        internal static void SetFormatType(object formatInfo, FormatType type)
        {
            ((FormatInfo)formatInfo).FormatType = type;
        }

        internal static object GetControls(object control)
        {
            // Returns the child control collection as object, so callers must cast it back before
            // adding controls.
            return ((Control)control).Controls;
        }
    }
}
