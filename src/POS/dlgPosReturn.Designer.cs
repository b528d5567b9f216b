using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraEditors;

namespace obriTro.POS
{
	/// <summary>
	/// Summary description for dlgPosReturn.
	/// </summary>
	public partial class dlgPosReturn : DevExpress.XtraEditors.XtraForm
	{
		private void dlgPosReturn_Load(object sender, System.EventArgs e)
		{
			if(true == obriTro.ZalneNex.wdgSysRes.IsHaveRight(obriTro.ZalneNex.xyResDef.xyRes__UserListInPos))
			{
				obriTro.Data.SysCfg.m_bUseMemberInPos = false;
				ResetMemberInfo();
				CloseMemberPanel();
			}
		}

		public void CloseMemberPanel()
		{
			panelMember.Visible = false;
		}

		private void InputMemberCode_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				SearchMember();
			}
		}

		private void edtCardCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			SearchMember();
		}

		private void SearchMember()
		{
			string strCardCode;
			obriTro.Data.Model.MemberInfo mi;
			long l;

			strCardCode = txtCardNo.Text.Trim();

			mi = (obriTro.Data.Model.MemberInfo)obriTro.Data.Lib.GetMemberInfo(strCardCode);

			if(mi == null)
			{
				if(long.TryParse(strCardCode, out l) && l > 0)
				{
					mi = obriTro.Data.DataCRUD.GetMemberInfo(l);
				}
			}

			SetMemberInfo(mi);
		}

		
		private void btnAddMember_Click(object sender, System.EventArgs e)
		{
			SetMemberInfo(null);
		}

		public void SetMemberInfo(obriTro.Data.Model.MemberInfo info)
		{
			System.Data.DataTable dt;

			if(false == m_bCanSetMember)
				return;

			m_bCanSetMember = false;
			m_member = info;

			if(info != null)
			{
				if(obriTro.Data.Lib.Member_IsValid(info))
				{
					m_nMemberID = info.ID;
					txtCardNo.Text = info.卡号;

					dt = gridDetail.DataSource as System.Data.DataTable;

					System.Collections.IEnumerator ie;

					ie = (System.Collections.IEnumerator)dt.Rows.GetEnumerator();
					try
					{
						while(ie.MoveNext())
						{
							System.Data.DataRow dr;

							dr = (System.Data.DataRow)ie.Current;
							DataRow_SetPosPoint(dr, false);
						}
					}
					finally
					{
						System.IDisposable disposable = ie as System.IDisposable;
						if (disposable != null) disposable.Dispose();
					}

					CalcPromotionMoney();
				}
				else
				{
					m_member = null;
				}
			}

			if(m_member == null)
			{
				m_nMemberID = 0;
				txtCardNo.Text = "";
			}

			UpdateMemberCaption();
			m_bCanSetMember = true;

			chkStoreCard.Checked = (m_member != null);
			chkStoreCard.Enabled = (m_member != null);
			OrnbEx3nD5.Enabled = (m_member == null);
		}

		private void UpdateMemberCaption()
		{
			string strCaption;

			strCaption = "";

			if(m_member != null)
			{
        strCaption = " " + m_member.姓名;
        strCaption += " " + obriTro.ZalneNex.xyMC.m_strPointRMB;
				strCaption += " " + m_member.积分.ToString("F2");
			strCaption += " " + obriTro.ZalneNex.xyMC.m_strNextPoint;
			strCaption += " " + (m_member.积分 - (double)edtPoint.Value).ToString("F2");
        strCaption += obriTro.ZalneNex.xyMC.m_strMemberAccount;
				strCaption += " " + m_member.账户余额.ToString("F2");
			}

			lblMemberCaption.Text = strCaption;
		}
		


		private void edtMoney_EditValueChanged(object sender, System.EventArgs e)
		{
			decimal o;
			
			if(obriTro.ZalneNex.Lib.IsNullEdit(edtPoint) == true)
				return;

			o = edtPoint.Value;
			o = (decimal)System.Math.Ceiling((double)o);

			if(o != edtPoint.Value)
			{
				edtPoint.Value = o;
				return;
			}

			m_dbTotalPoint = (double)o;

			UpdateMemberCaption();
		}

		private void btnMemo_Click(object sender, System.EventArgs e)
		{
			string f;
			bool bSaveMemo;

			f = (string)GetPosMemo();

			bSaveMemo = SetPosMemo(f, true, m_strMemo);

			if(bSaveMemo == false)
				return;

			if(dlgPosMemo.m_bSaveSalingMemo == true)
			{
				m_strMemo = dlgPosMemo.m_strInputMemo;
			}
		}

		private void fillColumnDisplay()
		{
			obriTro.Data.Lib.Instance.GridView_InitGridView(gvGoodsPicker, xg3vqdv63L, this.Text + "列选择");

			this.Resize += new System.EventHandler(this.dlgPosReturn_Resize);
			this.gridGoodsPicker.Visible = false;
			this.gridGoodsPicker.Width = this.gridDetail.Width / 2;
			gvGoodsPicker.BestFitColumns();

			gvGoodsPicker.DoubleClick += new System.EventHandler(this.gridView2_DoubleClick);
			gvGoodsPicker.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView2_KeyDown);
			this.OTLvQ7FIy1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
		}

		private void dlgPosReturn_Resize(object sender, System.EventArgs e)
		{
			this.gridGoodsPicker.Width = this.gridDetail.Width / 2;
		}

		private void gridView2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Keys k;

			k = e.KeyCode;
			if(k == Keys.Back)
			{
				this.gridGoodsPicker.Visible = false;
				this.txtCode.Focus();
				return;
			}
			if(k == Keys.Return)
			{
				SelectPickerGoods();
			}
		}

		private void SelectPickerGoods()
		{
			System.Data.DataRow dr;
			
			DevExpress.XtraGrid.Views.Grid.GridView gv;

			gv = gvGoodsPicker;
			dr = (System.Data.DataRow)gv.GetDataRow(gv.FocusedRowHandle);
			if(dr == null)
				return;

			obriTro.Data.Model.GoodsInfo g;
			g = (obriTro.Data.Model.GoodsInfo)obriTro.Data.Lib.DataRow2Object(dr);
			ItemBarGoodsSearch(g.编号, g);

			this.gridGoodsPicker.Visible = false;
			txtCode.Text = "";
			txtCode.Focus();
		}

		private void gridView2_DoubleClick(object sender, System.EventArgs e)
		{
			SelectPickerGoods();
		}

		private void toolStripMenuItem1_Click(object sender, EventArgs e)
		{
            SelectPickerGoods();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
