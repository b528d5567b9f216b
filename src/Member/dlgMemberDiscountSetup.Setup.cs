/*
 * Edits the member discount record whose id the dialog was created with. The constructor binds an
 * empty six-column table to the grid. Load reads the record joined with its member and closes as
 * Cancel if nothing comes back; otherwise it replaces the grid source with five member-level rows.
 * Edits to a level's type discount are checked against a range. frmOk saves the discount from
 * ceType, together with whether any row ticks the member-price flag, inside one transaction, while
 * frmCancel only closes with Cancel.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using System.Data;
using DevExpress.Utils;
using obriTro.Data;
using DevExpress.XtraEditors.Repository;
using ZalneNex;
using ZalneNex.Dev;
using ZalneNex.Utility;
using System.Reflection;
using DevExpress.XtraGrid.Views.Layout;

namespace obriTro.Member
{
    public partial class dlgMemberDiscountSetup : XtraForm
    {
		//自定义的属性
        public enum GridCol
        {
            /// <summary>
            /// Each name is turned into a string with ToString and used both as a DataTable column
            /// name and as a grid FieldName, so renaming one changes both.
            /// </summary>
            TypeName,
            TypeDiscount,
            TypeIsEdit,
            PriceDiscount,
            PriceIsEdit,
            UseMemberPrice,
        };

        #region 变量
        private HelpManager _help = HelpManager.Instance;
        /// <summary>
        /// Id of the tMemberDiscount row; left null by the parameterless constructor, in which case
        /// Load queries with an empty id.
        /// </summary>
        private string strId;
        #endregion

        #region 内部函数
        public dlgMemberDiscountSetup()
        {
            try
            {
				//自定义的变量初始化
                InitializeComponent();

				//添加DataTable
				DataTable dt = new DataTable();
				dt.Columns.Add( GridCol.TypeName.ToString() );
				dt.Columns.Add( GridCol.TypeDiscount.ToString() );
				dt.Columns.Add( GridCol.TypeIsEdit.ToString() );
				dt.Columns.Add( GridCol.PriceDiscount.ToString() );
				dt.Columns.Add( GridCol.PriceIsEdit.ToString() );
				// Only this column is typed bool; the others are added without a type and so
				// default to string.
				dt.Columns.Add( GridCol.UseMemberPrice.ToString(), typeof( bool ) );

				//为表格添加数据
				this.gridControl1.DataSource = dt;

                #region 基本初始化
                //初始化表格
                DevFunc.InitGrid( this.gridView1 );
                #endregion

            }
            catch ( Exception ex )
            {
                ZalneNex.PublicFunc.ShowExceptionErr( ex, MethodInfo.GetCurrentMethod() );
            }
        }
        #endregion

        /// <summary>
        /// Chains to the parameterless constructor so the grid table exists before the id is
        /// stored.
        /// </summary>
        public dlgMemberDiscountSetup(string id) : this()
        {
			this.strId = id;
        }


        private void dlgMemberDiscountSetup_Load(object sender, EventArgs e)
        {
            ThisPublic.InitMemberTypeInfo( ceType );

            // Single quotes in the id are doubled so it stays one SQL literal; only the first
            // returned row is read below.
            DataTable dtData = DataMgr.Instance.ExecuteForTable( "SELECT A.*,B.iMemberType FROM tMemberDiscount A LEFT JOIN tMember B ON A.serverUID=B.serverUID AND A.terminalUID=B.terminalUID where A.ID = '" + ( strId ?? string.Empty ).Replace( "'", "''" ) + "'" );
			// Without a discount record the dialog closes as Cancel before the grid is filled (after
			// Show returns: closing an MDI child inside its Load breaks Mono's MDI manager).
			if ( dtData == null || dtData.Rows.Count < 1 )
			{
				this.DialogResult = DialogResult.Cancel;
				this.BeginInvoke( new Action( this.Close ) );
				return;
			}

			// Clone copies only the column layout, so the new rows get the same typed columns as
			// the table bound in the constructor.
			DataTable dtTmp = ( gridControl1.DataSource as DataTable ).Clone();

			// One row per member level 1 to 5; each row reads its own column discountRatio_1 to
			// discountRatio_5, while every row gets the same discountRatio as its type discount.
			for ( int i = 1; i <= 5; i++ )
			{
				DataRow dr = dtTmp.NewRow();
				dr[ GridCol.UseMemberPrice.ToString() ] = false;
				dr[ GridCol.TypeDiscount.ToString() ] = dtData.Rows[0][ "discountRatio" ];
				dr[ GridCol.TypeName.ToString() ] = string.Format( Properties.Resources.Member_Level , i );
				dr[ GridCol.PriceDiscount.ToString() ] = dtData.Rows[0][ "discountRatio_" + i ];
				dr[ GridCol.TypeIsEdit.ToString() ] = false;
				// With no member type, every level's price is editable; otherwise only the
				// matching level is, e.g. a member type of 3 leaves only row 3 editable.
				dr[ GridCol.PriceIsEdit.ToString() ] = dtData.Rows[0][ "membertype" ] == DBNull.Value || string.Empty.Equals( dtData.Rows[ 0 ][ "membertype" ] ) ? true : string.Format( "{0:D}", dtData.Rows[ 0 ][ "membertype" ] ) == Convert.ToString( i );
				dtTmp.Rows.Add( dr );
			}

			gridControl1.DataSource = dtTmp;
        }

        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            string fieldName = e.Column.FieldName;
            if ( GridCol.TypeDiscount.ToString() == fieldName )
            {
                // An empty or non-numeric entry counts as 0 and is refused like any value out of
                // range. The value is rounded before the check, so the accepted range is above 0
                // and at most 10 after rounding.
                double value;
                // A failed parse leaves value at 0, so it falls into the rejected range.
                double.TryParse( Convert.ToString( e.Value ), out value );
                value = DlMath.Round( value );
                if ( value <= 0 || value > 10 )
                {
                    ZalneNex.Dev.PublicFunc.MsgError( Properties.Resources.Member_dlgMemberDiscountSetup_DiscountMustInner10And0 );
                    
                    // Focus always returns to the first row's discount column, whichever row was
                    // edited.
                    gridView1.FocusedRowHandle = 0;
                    gridView1.FocusedColumn = gridView1.Columns[ GridCol.TypeDiscount.ToString() ];
                    gridView1.UpdateCurrentRow();

                    return;
                }
            }

        }

		#region 对话框按键函数
		private void frmOk()
        {
            try
            {
				bool bUseMemberPrice = false;

				DataTable dt = gridControl1.DataSource as DataTable;
                for ( int i = 0; i < dt.Rows.Count; i++ )
                {
                    // Equals(true) is false for DBNull or unchecked cells; one checked row is
                    // enough to set the flag.
                    if ( dt.Rows[ i ][ GridCol.UseMemberPrice.ToString() ].Equals( true ) )
                    {
						bUseMemberPrice = true;
						break;
                    }
                }

                // A null EditValue converts to 0, giving bUseDiscount false; any discount above 0
                // after rounding turns it on.
                double dbDiscount = DlMath.Round( Convert.ToDouble( ceType.EditValue ) );
                bool bUseDiscount = dbDiscount > 0;
                DataMgr.Instance.BeginTrans();
				
				//输入：折扣值，使用什么会员级别（如果没有，则不使用）
                bool bRet = DataCRUD.SaveMemberDiscount( strId, dbDiscount, bUseDiscount, bUseMemberPrice );

                // The commit happens whatever bRet is; bRet only decides whether the dialog
                // reports OK.
                DataMgr.Instance.Commit();

                //退出对话框
                if ( bRet ) this.DialogResult = DialogResult.OK;
                Close();
            }
            catch ( Exception ex )
            {
                // Any exception from the conversion, the save or the commit calls Rollback,
                // reports the error and closes the dialog as Cancel.
                DataMgr.Instance.Rollback();
                ZalneNex.PublicFunc.ShowExceptionErr( ex, MethodInfo.GetCurrentMethod() );
                this.DialogResult = DialogResult.Cancel;
                Close();
            }
        }
        private void frmCancel()
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion
    }
}
