/*
 * Static helpers for the goods discount dialog, most of which cast their object arguments to a
 * concrete DevExpress, ADO.NET, WinForms or library type and make one call or property access on
 * it. They cover reading and rounding the calculator editor's value, reading and writing DataRow
 * and DataRowView fields, moving rows between tables, reading grid selection, focus and
 * cell-change events, opening and ending a SQLite transaction, saving a goods discount, and
 * showing messages. No helper holds state. Passing an argument of the wrong type throws
 * InvalidCastException at the cast.
 */
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Runtime.CompilerServices;

namespace obriTro.Report
{
    /// <summary>
    /// 编辑单个商品折扣
    /// </summary>
    public partial class dlgGoodsDiscountSetup : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Casts to CalcEdit and returns its Value as a decimal, so the caller gets the editor's
        /// number without parsing its text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetCalcEditValue(object e)
        {
            return ((DevExpress.XtraEditors.CalcEdit)e).Value;
        }

        /// <summary>
        /// Delegates to DlMath.Round for decimals; RoundDouble below is the double overload, so
        /// choose the helper that matches the value's type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal RoundDecimal(decimal e)
        {
            return ZalneNex.Utility.DlMath.Round(e);
        }

        /// <summary>
        /// Explicit decimal-to-double conversion gives the nearest double, so digits beyond about
        /// 15 to 17 significant figures are lost; for example, 0.1m becomes the double closest to
        /// 0.1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double DecimalToDouble(decimal e)
        {
            return (double)e;
        }

        /// <summary>
        /// Casts to TextEdit and string and passes both to DevFunc.TextEditMsgError; a message that
        /// is not a string throws at the cast instead of being converted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowTextEditError(object e, object f)
        {
            ZalneNex.Dev.DevFunc.TextEditMsgError((DevExpress.XtraEditors.TextEdit)e, (string)f);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowError(object e)
        {
            ZalneNex.Dev.PublicFunc.MsgError((string)e);
        }

        /// <summary>
        /// Sets focus by grid row handle, which is a position in the view and not an index into the
        /// underlying DataTable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFocusedRowHandle(object e, int f)
        {
            ((DevExpress.XtraGrid.Views.Base.ColumnView)e).FocusedRowHandle = f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object e)
        {
            return ((System.Data.DataTable)e).Rows;
        }

        /// <summary>
        /// InternalDataCollectionBase is the base of DataRowCollection, so the object returned by
        /// GetTableRows can be passed here directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object e)
        {
            return ((System.Data.InternalDataCollectionBase)e).Count;
        }

        /// <summary>
        /// Indexes the DataRowCollection by position, from 0 to count minus one; an index outside
        /// that range throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object e, int f)
        {
            return ((System.Data.DataRowCollection)e)[f];
        }

        /// <summary>
        /// Reads a field by column name; an unknown name throws ArgumentException, and a null field
        /// comes back as DBNull.Value, not null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object e, object f)
        {
            return ((System.Data.DataRow)e)[(string)f];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowValue(object e, object f, object m)
        {
            ((System.Data.DataRow)e)[(string)f] = m;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundDouble(double e)
        {
            return ZalneNex.Utility.DlMath.Round(e);
        }

        /// <summary>
        /// ImportRow copies the row's values and row state into the target table; the source row
        /// stays in its own table until RemoveRow takes it out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ImportRow(object e, object f)
        {
            ((System.Data.DataTable)e).ImportRow((System.Data.DataRow)f);
        }

        /// <summary>
        /// Remove takes the row out of the collection at once instead of marking it Deleted, so it
        /// no longer shows up as a pending delete.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveRow(object e, object f)
        {
            ((System.Data.DataRowCollection)e).Remove((System.Data.DataRow)f);
        }

        /// <summary>
        /// Returns the control on which the context menu was opened, typed as object; cast it to
        /// the grid control before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSourceControl(object e)
        {
            return ((System.Windows.Forms.ContextMenuStrip)e).SourceControl;
        }

        /// <summary>
        /// Returns the selected row handles as an int array boxed in object; each handle can be
        /// passed to GetDataRow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRows(object e)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)e).GetSelectedRows();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataRow(object e, int f)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)e).GetDataRow(f);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFocusedDataRow(object e)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)e).GetFocusedDataRow();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnabled(object e, bool f)
        {
            ((System.Windows.Forms.Control)e).Enabled = f;
        }

        /// <summary>
        /// Enumerates the view's DataRowView items in view order, so its sort and filter apply;
        /// call MoveNext and check that it returns true before each GetCurrent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetViewEnumerator(object e)
        {
            return ((System.Data.DataView)e).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object e)
        {
            return ((System.Collections.IEnumerator)e).Current;
        }

        /// <summary>
        /// Writes a field through the DataRowView, which edits the underlying DataRow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowViewValue(object e, object f, object m)
        {
            ((System.Data.DataRowView)e)[(string)f] = m;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNext(object e)
        {
            return ((System.Collections.IEnumerator)e).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowHandle(object e)
        {
            return ((DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs)e).RowHandle;
        }

        /// <summary>
        /// GetChangedColumn, GetFieldName and StringEquals together tell which column an edit came
        /// from, for example by comparing its FieldName with a known column name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChangedColumn(object e)
        {
            return ((DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs)e).Column;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFieldName(object e)
        {
            return ((DevExpress.XtraGrid.Columns.GridColumn)e).FieldName;
        }

        /// <summary>
        /// Compares strings by value, not by reference; two nulls are equal, while null and an
        /// empty string are not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object e, object f)
        {
            return (string)e == (string)f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChangedValue(object e)
        {
            return ((DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs)e).Value;
        }

        /// <summary>
        /// Pushes pending edits of the focused row to the data source and returns whether that
        /// succeeded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool UpdateCurrentRow(object e)
        {
            return ((DevExpress.XtraGrid.Views.Base.BaseView)e).UpdateCurrentRow();
        }

        /// <summary>
        /// Opens a transaction on the Sqlite object; the transaction is ended by Commit or Rollback
        /// below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginTrans(object e)
        {
            ((ZalneNex.Db.Sqlite)e).BeginTrans();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object e)
        {
            return ((System.Data.InternalDataCollectionBase)e).GetEnumerator();
        }

        /// <summary>
        /// Casts the first argument to string and forwards it, with the flag and the member price,
        /// to DataCRUD.SaveGoodsDiscount, returning its success flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveGoodsDiscount(object e, bool bUseDiscount, double dbMemberPrice)
        {
            return obriTro.Data.DataCRUD.SaveGoodsDiscount((string)e, bUseDiscount, dbMemberPrice);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Rollback(object e)
        {
            ((ZalneNex.Db.Sqlite)e).Rollback();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Commit(object e)
        {
            ((ZalneNex.Db.Sqlite)e).Commit();
        }

        /// <summary>
        /// Shows a success message; the argument must be a string or null, since it is cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowSuccess(object e)
        {
            ZalneNex.Dev.PublicFunc.MsgSuccess((string)e);
        }
    }
}
