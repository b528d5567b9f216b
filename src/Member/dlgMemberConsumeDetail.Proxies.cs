/*
 * Thin static wrappers that take untyped object arguments, cast each to the concrete grid, editor,
 * data-row, menu-item or main-window type, and perform one operation on it. Each is marked
 * NoInlining, so it stays a separate call rather than being folded into its caller. None holds
 * state, and an argument of the wrong type fails with InvalidCastException at the cast.
 */
#pragma warning disable 1591

using System.Runtime.CompilerServices;

namespace obriTro.Member
{
    public partial class dlgMemberConsumeDetail : DevExpress.XtraEditors.XtraForm, ZalneNex.Interface.IRefresh, ZalneNex.Interface.IPrint, ZalneNex.Interface.IExport
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChecked(object checkEdit, bool value)
        {
            ((DevExpress.XtraEditors.CheckEdit)checkEdit).Checked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFocusedRow(object view)
        {
            // Returns null when no data row is focused, for example on an empty grid or a group
            // row.
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)view).GetFocusedDataRow();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object row, object columnName)
        {
            // The string indexer throws ArgumentException for an unknown column name, and a
            // database null comes back as DBNull.Value rather than null.
            return ((System.Data.DataRow)row)[(string)columnName];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OpenStockIn(object main, object message)
        {
            ((Main)main).商品入库((string)message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OpenCashier(object main)
        {
            ((Main)main).收银台();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PrintGrid(object grid, object title)
        {
            obriTro.Data.ThisPublic.Print((DevExpress.XtraGrid.GridControl)grid, (string)title);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExportGrid(object grid, object title)
        {
            obriTro.Data.ThisPublic.Export((DevExpress.XtraGrid.GridControl)grid, (string)title);
        }

        /// <summary>
        /// Each call adds another subscription, so registering the same handler twice makes it run
        /// twice per click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object item, object handler)
        {
            ((System.Windows.Forms.ToolStripItem)item).Click += (System.EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyGrid(object view)
        {
            obriTro.Data.ThisPublic.Copy((DevExpress.XtraGrid.Views.Grid.GridView)view);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowHandle(object args)
        {
            // Group rows and the new-item row have non-data handles, for which GetDataRow returns
            // null.
            return ((DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs)args).RowHandle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataRow(object view, int rowHandle)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)view).GetDataRow(rowHandle);
        }

        /// <summary>
        /// Together with GetRowHandle, GetDataRow, GetRedColor and SetForeColor, this lets a
        /// cell-draw handler colour a row's text red based on its data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearance(object args)
        {
            return ((DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs)args).Appearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetRedColor()
        {
            return System.Drawing.Color.Red;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object appearance, System.Drawing.Color color)
        {
            ((DevExpress.Utils.AppearanceObject)appearance).ForeColor = color;
        }
    }
}

#pragma warning restore 1591
