using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalneNex;
using ZalneNex.Db;
using ZalneNex.Dev;
using DevExpress.XtraBars;

namespace obriTro.POS
{
	public partial class dlgPos : DevExpress.XtraEditors.XtraForm
	{
		public void SetMemberInfo(obriTro.Data.Model.MemberInfo info)
		{
			// m_bCanSetMember acts as a re-entrancy guard: while cleared, nested calls (for example
			// from the card field's text changing below) return at once. It is set back to true
			// only at the end, so an exception in between would leave it false.
			if (!m_bCanSetMember)
			{
				return;
			}
			m_bCanSetMember = false;
			m_member = info;
			if (info != null)
			{
				// A member that ShowMemberPwd rejects is dropped, so the card field is cleared below just as
				// for a null member.
				if (ShowMemberPwd(info))
				{
					tdcinPutMemberNo.Text = info.卡号;

					System.Data.DataTable dt = this.gridSale.DataSource as System.Data.DataTable;
					// Every row except types "G" and "M" is passed back through Cul_MemberPrice once a
					// member is set. dt must be a DataTable here, or the loop throws.
					foreach (System.Data.DataRow row in dt.Rows)
					{
						string type = row["type"].ToString();
						if (type == "G" || type == "M")
						{
							continue;
						}
						Cul_MemberPrice(row, false);
					}
					// Runs once after all rows have been reprocessed.
					CalcTotal();
				}
				else
				{
					m_member = null;
				}
			}
			if (m_member == null)
			{
				tdcinPutMemberNo.Text = "";
			}
			UpdateMemberInfo();
			m_bCanSetMember = true;
		}

		private void UpdateMemberInfo()
		{
			string s = "";

			if (m_member != null)
			{
				s += "客户：" + m_member.姓名;
				s += "   积分：" + m_member.积分.ToString("0.00");
				// Adds the edit value to the current points, e.g. 120.00 points with -20 in the
				// edit shows 100.00.
				s += "   本次抵扣：" + (m_member.积分 + (double)edtPoint.Value).ToString("0.00");
				s += "   余额：" + m_member.账户余额.ToString("0.00");
			}
			lblMemberInfo.Text = s;
		}

		private void PointEdit_ValueChanged(object sender, EventArgs e)
		{
			if (!RoundCalcEdit(edtPoint))
			{
				return;
			}
			decimal value = edtPoint.Value;
			// The value is passed through GetPosTotalPoint. If that changes it, assigning it
			// raises this event again, and that second pass stores the total and refreshes the
			// display.
			value = (decimal)GetPosTotalPoint((double)value);
			if (value != edtPoint.Value)
			{
				edtPoint.Value = value;
				return;
			}
			m_dbTotalPoint = (double)value;
			UpdateMemberInfo();
		}

		private void PointExchange_Validated(object sender, EventArgs e)
		{
			if (ShowExchangeCalc(m_dbExchangePoint, m_dbExchangeMoney))
			{
				m_dbExchangePoint = dlgExchangeCalc.m_dbPoint;
				m_dbExchangeMoney = dlgExchangeCalc.m_dbMoney;
				// A zero in either points or money removes the existing discount row instead of
				// adding one.
				if (m_dbExchangePoint == 0 || m_dbExchangeMoney == 0)
				{
					DataRow row = SelectRowByBarcode("积分抵扣");
					if (row != null)
					{
						DeleteCurRow(false);
					}
				}
				else
				{
					AddExchangeRow(m_dbExchangeMoney, m_dbExchangePoint);
				}
			}
			SelectControl(edtPoint);
		}

		private void BmCall_ItemClick(object sender, ItemClickEventArgs e)
		{
			ShowHelpFor(GetHelpManager(), this, ZalneNex.Utility.HelpType.快捷键);
		}

		private void ShowOperator()
		{
			barOperator.Caption = "操作员:" + obriTro.Data.DataUser.CurrentUser.姓名;
		}

		private void ChangePassword_ItemClick(object sender, ItemClickEventArgs e)
		{
			obriTro.SysManage.dlgPassword pwd = new obriTro.SysManage.dlgPassword();
			pwd.ShowDialog();
		}

		private void ReLogin_ItemClick(object sender, ItemClickEventArgs e)
		{
			obriTro.SysManage.dlgReLogin reLogin = new obriTro.SysManage.dlgReLogin();
			if (reLogin.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			ShowOperator();
		}

		private void BmCancel_ItemClick(object sender, ItemClickEventArgs e)
		{
			ShowPosSetup();
		}

		public void Lock(bool bShow)
		{
			if (bShow)
			{
				if (IsControlVisible(this))
				{
					WindowState = System.Windows.Forms.FormWindowState.Maximized;
					return;
				}
				if (!obriTro.Data.SysCfg.m_bPosLock)
				{
					SetVisibleCoreOf(this, true);
					return;
				}
				if (ShowLock(null))
				{
					SetVisibleCoreOf(this, true);
				}
			}
			else
			{
				trayIcon.ShowBalloonTip(100, "锁定", "最小化返回", System.Windows.Forms.ToolTipIcon.Info);
				SetVisibleCoreOf(this, false);
			}
		}

		private void NotifyIcon_Click(object sender, EventArgs e)
		{
			Lock(true);
		}

		private void LockScreen_Click(object sender, EventArgs e)
		{
			// m_bRealClose is held true only for the duration of the lock call.
			m_bRealClose = true;
			CloseForm(this);
			m_bRealClose = false;
		}

		private void NotifyIcon_MouseClick(object sender, MouseEventArgs e)
		{
			Lock(true);
		}

		private void Memo_Click(object sender, EventArgs e)
		{
			bool bRet = ShowPosMemo(lblFlowNoValue.Text, true, m_sMemo);
			if (bRet)
			{
				if (dlgPosMemo.m_bSaveSalingMemo)
				{
					m_sMemo = dlgPosMemo.m_strInputMemo;
				}
			}
		}

		private void InitGoodsGrid()
		{
			InitGridColumnConfig(GetColumnConfig(), gridViewGoods, cmGoods, ConcatStrings(GetControlName(this), "_Goods"));
			AddSizeChanged(this, new EventHandler(ResizeGoodsGrid));
			gridGoods.Visible = false;
			// The popup list is sized to half the width returned for gridSale. It is resized the
			// same way on every form resize.
			SetControlHeight(gridGoods, GetControlHeight(gridSale) / 2);
			InitGrid(gridViewGoods);
			AddViewDoubleClick(gridViewGoods, new EventHandler(GoodsGrid_DoubleClick));
			AddViewKeyDown(gridViewGoods, new KeyEventHandler(GoodsGrid_KeyDown));
			miSelectGoods.Click += new EventHandler(SelectGoodsMenu_Click);
		}

		private void ResizeGoodsGrid(object sender, EventArgs e)
		{
			SetControlHeight(gridGoods, GetControlHeight(gridSale) / 2);
		}

		private void GoodsGrid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			System.Windows.Forms.Keys key = e.KeyCode;
			if (key == System.Windows.Forms.Keys.Back)
			{
				gridGoods.Visible = false;
				// Backspace hides the popup and puts the caret at the end of the search text, so
				// typing carries on.
				tedtBarcode.Select(tedtBarcode.Text.Length, 0);
			}
			else if (key == System.Windows.Forms.Keys.Return)
			{
				AddSelectedGoods();
			}
		}

		private void AddSelectedGoods()
		{
			System.Data.DataRow rd = gridViewGoods.GetFocusedDataRow();
			if (rd == null)
			{
				return;
			}
			obriTro.Data.Model.GoodsInfo m = (obriTro.Data.Model.GoodsInfo)GetGoodsInfo(rd);

			mCheckGoodsContent(m.编号, m);
			gridGoods.Visible = false;
			// The search text is cleared and focus returns to it after each goods item is added.
			tedtBarcode.Text = "";
			SelectControl(tedtBarcode);
		}

		private void GoodsGrid_DoubleClick(object sender, EventArgs e)
		{
			AddSelectedGoods();
		}

		private void SelectGoodsMenu_Click(object sender, EventArgs e)
		{
			AddSelectedGoods();
		}
	}
}
