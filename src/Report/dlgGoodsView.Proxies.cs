/*
 * Static helpers for the goods view dialog take loosely typed object arguments, cast them to
 * concrete grid, database, form or appearance types, and forward each to a single call or property
 * assignment. The casts are direct, so an argument of the wrong type throws InvalidCastException
 * inside the helper, while a null cast to string passes through as null. Each helper carries
 * NoInlining, so the JIT keeps it as its own stack frame.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ZalneNex.Dev;
using ZalneNex.Interface;
using ZalneNex.Utility;
using obriTro.Basic;
using obriTro.Data;

namespace obriTro.Report
{
    public partial class dlgGoodsView : 
        DevExpress.XtraEditors.XtraForm,
        IRefresh,
        IPrint,
        IExport
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRows(object view)
        {
            // ColumnView.GetSelectedRows yields an int array of row handles; it comes back boxed
            // as object, so callers must cast it back to int[].
            return ((ColumnView)view).GetSelectedRows();
        }

        /// <summary>
        /// BeginTrans, Commit and Rollback each cast to ZalneNex.Db.Sqlite; pass the same
        /// connection object to all of them so that the commit or rollback ends the transaction
        /// begun on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginTrans(object db)
        {
            ((ZalneNex.Db.Sqlite)db).BeginTrans();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSpecialGoods(object goods)
        {
            return ThisPublic.IsSpecialGoods((string)goods);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DeleteGoodsInfo(long nID)
        {
            // The bool from DataCRUD is returned unchanged.
            return DataCRUD.DeleteGoodsInfo(nID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Commit(object db)
        {
            ((ZalneNex.Db.Sqlite)db).Commit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshAllForm(object main)
        {
            ((Main)main).RefreshAllForm();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MsgSuccess(object message)
        {
            // The message must be a string or null; any other boxed value throws before anything
            // is shown.
            PublicFunc.MsgSuccess((string)message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Rollback(object db)
        {
            ((ZalneNex.Db.Sqlite)db).Rollback();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PrintGrid(object grid, object title)
        {
            // This needs the GridControl itself, not one of its views, unlike CopyGrid.
            ThisPublic.Print((GridControl)grid, (string)title);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExportGrid(object grid, object title)
        {
            ThisPublic.Export((GridControl)grid, (string)title);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyGrid(object view)
        {
            // This requires a GridView, which is narrower than the ColumnView accepted by
            // GetSelectedRows, so any other ColumnView subclass throws here.
            ThisPublic.Copy((GridView)view);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowPosDetail(DateTime dt1, DateTime dt2, object goodsID)
        {
            // Both dates pass through untouched; only the goods id is cast.
            dlgPosDetail.ShowDetail(dt1, dt2, (string)goodsID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowGoodsInDetail(DateTime dt1, DateTime dt2, object goodsID)
        {
            dlgGoodsInDetail.ShowDetail(dt1, dt2, (string)goodsID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ShowAdjustInventory(object goodsID)
        {
            return dlgAdjustInventory.Show((string)goodsID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectGridRow(object view, object fieldName, object value)
        {
            // The value is cast to string as well, so a boxed number or date key throws rather
            // than being converted.
            DevFunc.SelectGridRow((GridView)view, (string)fieldName, (string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowHelpFor(object helpManager, object control, HelpType htType)
        {
            ((HelpManager)helpManager).ShowHelp((Control)control, htType);
        }

        /// <summary>
        /// The goods id must be a string, and main must be the Main form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EditGoods(object main, object goodsID)
        {
            ((Main)main).修改商品((string)goodsID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseBackColor(object options, bool useBackColor)
        {
            ((AppearanceOptions)options).UseBackColor = useBackColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color MakeColor(int red, int green, int blue)
        {
            // The three-argument FromArgb sets alpha to 255 and throws ArgumentException for any
            // component outside 0..255, for example (256, 0, 0).
            return Color.FromArgb(red, green, blue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object appearance, Color color)
        {
            ((AppearanceObject)appearance).BackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor2(object appearance, Color color)
        {
            ((AppearanceObject)appearance).BackColor2 = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveDbConfig()
        {
            SysCfg.SaveDbConfig();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshView(object view)
        {
            ((BaseView)view).RefreshData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ShowQuery()
        {
            // The bool from the query dialog is returned unchanged.
            return dlgGoodsView_Query.Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetQueryFilter()
        {
            // Filter is read from the query dialog type rather than from an instance, so it is
            // shared state that the last query leaves behind.
            return dlgGoodsView_Query.Filter;
        }
    }
}
