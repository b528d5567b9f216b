/*
 * Loads the stored member settings from SysCfg into the dialog's controls when the form opens, and
 * writes them back and persists them through SysCfg.SaveDbConfig when OK is clicked. Two buttons
 * on the base tab act at once, each after a confirmation prompt: one saves the entered member
 * discount rate, the other saves a zero rate.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using ZalneNex.Dev;
using ZalneNex.Utility;
using ZalneNex.Data;
using obriTro.Data;

namespace obriTro.SysManage
{
	/// <summary>
	/// 会员信息设置界面
	/// </summary>
	public partial class dlgMemberConfig : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public dlgMemberConfig()
		{
			InitializeComponent();
		}

		private void dlgMemberConfig_Load(object sender, EventArgs e)
		{
			// Stored inverted: a checked box means m_bUseMemberInPos is false. SaveMemberConfig
			// reverses it the same way, so both lines must change together.
			m_ckPointRoundNum.Checked = !SysCfg.m_bUseMemberInPos;
			m_rgPriceStatege.EditValue = SysCfg.m_nMemberPriceStratage;
			m_ckMemberFullScreen.Checked = SysCfg.m_bIgnorePointDecimal;
			m_ckPrintPointCount.Checked = SysCfg.m_bPrintMemberPoint;
			m_ckPrintPromotePage.Checked = SysCfg.m_bPrintMemberBalance;
			// Setting Checked raises CheckedChanged, which enables or disables the day-count
			// editor to match the loaded flag.
			m_ckUseMemberBirthdayAlarm.Checked = SysCfg.m_bUseBirthdayAlarm;
			m_edBirthdayDayAlarm.Value = SysCfg.m_nBirthdayDaysAlarm;
			m_ckIgnoreMemberPwd.Checked = SysCfg.m_bUseMemberPwd;
			InitHelp();
		}

		private void InitHelp()
		{
			#region 帮助
			HelpManager.Instance.Add(this, HelpType.会员配置);
			HelpManager.Instance.AddClick(m_btnQueryHelp, HelpType.会员配置);
			#endregion
		}

		/// <summary>
		/// Runs on OK. Because that button's DialogResult is OK, the dialog closes after this
		/// handler returns.
		/// </summary>
		private void SaveMemberConfig(object sender, EventArgs e)
		{
			SysCfg.m_bUseMemberInPos = !m_ckPointRoundNum.Checked;
			// The unboxing cast relies on every radio item value being an int (0 to 3).
			SysCfg.m_nMemberPriceStratage = (int)m_rgPriceStatege.EditValue;
			SysCfg.m_bIgnorePointDecimal = m_ckMemberFullScreen.Checked;
			SysCfg.m_bPrintMemberPoint = m_ckPrintPointCount.Checked;
			SysCfg.m_bPrintMemberBalance = m_ckPrintPromotePage.Checked;
			SysCfg.m_bUseBirthdayAlarm = m_ckUseMemberBirthdayAlarm.Checked;
			SysCfg.m_nBirthdayDaysAlarm = (int)m_edBirthdayDayAlarm.Value;
			SysCfg.m_bUseMemberPwd = m_ckIgnoreMemberPwd.Checked;
			SysCfg.SaveDbConfig();
		}

		private void m_btnMemberLogView_Click(object sender, EventArgs e)
		{
			// A rate that rounds to zero or below is rejected before any prompt or save.
			double tmpPrice = (double)DlMath.Round(m_edMemberOffRate.Value);

			if (tmpPrice <= 0)
			{
				DevFunc.TextEditMsgError(m_edMemberOffRate, Res.S44_ErrorDiscountRate);
				return;
			}
			if (!PublicFunc.MsgQuestion(Res.S39_InitPermitDiscountAndMemberDiscountNoMatch))
				return;
			// The first argument is false with the entered rate here; the grade button passes true
			// and 0.
			if (!DataCRUD.SaveMemberConfig(false, tmpPrice))
			{
				PublicFunc.MsgError(Res.S40_SaveMemberDiscountSetError);
				return;
			}
			ZalneNex.PublicFunc.PlayOKSound();
		}

		private void m_btnMemberGrade_Click(object sender, EventArgs e)
		{
			if (!PublicFunc.MsgQuestion(Res.S43_SureWantSetDiscountRateZero))
				return;
			if (!DataCRUD.SaveMemberConfig(true, 0))
			{
				PublicFunc.MsgError(Res.S40_SaveMemberDiscountSetError);
				return;
			}
			ZalneNex.PublicFunc.PlayOKSound();
		}
		
		private void m_ckUseMemberBirthdayAlarm_CheckedChanged(object sender, EventArgs e)
		{
			m_edBirthdayDayAlarm.Enabled = m_ckUseMemberBirthdayAlarm.Checked;
		}
	}
}
