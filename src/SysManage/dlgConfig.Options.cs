/*
 * Handles the option controls of the configuration dialog and supplies static helpers that set up
 * its editors. Checkbox handlers enable or disable dependent controls from the current check
 * states, and the master box also reruns the slave handler so the second level follows. Button
 * handlers check the trimmed text first. When input is missing they write a resource-string prompt
 * back into the field and stop; otherwise they save or apply the value and show a confirmation.
 * The display test overrides three shared SysCfg fields, runs the test, then puts the old values
 * back, and each helper casts its object argument to one concrete control type and reads or sets a
 * single member.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using obriTro.Data;

namespace obriTro.SysManage
{
	public partial class dlgConfig : XtraForm
	{
		# region Events

		/// <summary>
		/// Serves both group checkboxes: whichever box fired, every dependent control is recomputed
		/// from the current states, so B drives the single B1 control and A drives all nine A
		/// controls together.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkGroup_CheckedChanged(object sender, EventArgs e)
		{
			SetEnabled(ctlGroupB1, IsChecked(chkGroupB));
			SetEnabled(ctlGroupA1, IsChecked(chkGroupA));
			SetEnabled(ctlGroupA2, IsChecked(chkGroupA));
			SetEnabled(ctlGroupA3, IsChecked(chkGroupA));
			SetEnabled(ctlGroupA4, IsChecked(chkGroupA));
			SetEnabled(ctlGroupA5, IsChecked(chkGroupA));
			SetEnabled(ctlGroupA6, IsChecked(chkGroupA));
			SetEnabled(ctlGroupA7, IsChecked(chkGroupA));
			SetEnabled(ctlGroupA8, IsChecked(chkGroupA));
			SetEnabled(ctlGroupA9, IsChecked(chkGroupA));
		}

		/// <summary>
		/// Keeps the target control enabled exactly while the option box is checked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkOption_CheckedChanged(object sender, EventArgs e)
		{
			SetEnabled(ctlOptionTarget, IsChecked(chkOption));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cmdLanguage_Click(object sender, EventArgs e)
		{
			// The dialog receives the current m_cfgLang.
			dlgLang dlg = new dlgLang(m_cfgLang);
			// The dialog is shown through ShowDialogForm, and nothing is read back from it in this
			// handler after it closes.
			ShowDialogForm(dlg);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cmdApplyValue_Click(object sender, EventArgs e)
		{
			// Blank or whitespace-only input is not saved: the field is overwritten with a
			// resource text and the handler returns before WriteSetting.
			if (AreEqual(TrimText(GetText(txtValue)), ""))
			{
				SetText(txtValue, ResourceStrings.Get(16936));
				return;
			}

			// The setting key also comes from the resource table; the stored value is the trimmed
			// text, so "  x " is written as "x".
			string target = ResourceStrings.Get(16972);
			WriteSetting(target, TrimText(GetText(txtValue)));
			ShowMessage(ResourceStrings.Get(17100));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cmdTestDisplay_Click(object sender, EventArgs e)
		{
			// An empty port puts a resource text into the field and skips the test entirely.
			if (AreEqual(TrimText(GetText(c_DisplayPort)), ""))
			{
				SetText(c_DisplayPort, ResourceStrings.Get(17142));
				return;
			}

			// TestDisplay reads the shared SysCfg, so the stored configuration is copied out first
			// and restored afterwards, letting the dialog's unsaved values be tried without
			// keeping them.
			bool useDisplay = SysCfg.m_bUseDisplay;
			string displayPort = SysCfg.m_strDisplayPort;
			DisplayType displayType = SysCfg.m_dtDisplayType;

			// Display use is forced on for the test regardless of the stored flag.
			SysCfg.m_bUseDisplay = true;
			SysCfg.m_strDisplayPort = TrimText(GetText(c_DisplayPort));
			// The combo's item order must match the DisplayType values: selected index 0 becomes
			// the enum value 0, index 1 the value 1, and so on.
			SysCfg.m_dtDisplayType = (DisplayType)GetSelectedIndex(displayStyle);

			TestDisplay();

			SysCfg.m_bUseDisplay = useDisplay;
			SysCfg.m_strDisplayPort = displayPort;
			SysCfg.m_dtDisplayType = displayType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cmdApplyStyle_Click(object sender, EventArgs e)
		{
			// Empty style text is answered with a resource text in the field, and nothing is
			// applied.
			if (AreEqual(TrimText(GetText(txtStyle)), ""))
			{
				SetText(txtStyle, ResourceStrings.Get(17176));
				return;
			}

			// One particular style name is accepted only when its companion file exists under the
			// startup folder; otherwise the field is replaced and the handler stops before
			// ApplyStyle.
			if (AreEqual(TrimText(GetText(txtStyle)), ResourceStrings.Get(17210))
				&& !FileExists(JoinStrings(GetStartupPath(), ResourceStrings.Get(17218))))
			{
				SetText(txtStyle, ResourceStrings.Get(17238));
				return;
			}

			// Reaching here means the text is non-empty and is either not the special name or its
			// file exists.
			ApplyStyle(TrimText(GetText(txtStyle)));
			ShowMessage(ResourceStrings.Get(17312));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void txtStyle_Check(object sender, EventArgs e)
		{
			// Runs the same special-name file check as cmdApplyStyle_Click but only corrects the
			// field, without applying or reporting anything.
			if (AreEqual(TrimText(GetText(txtStyle)), ResourceStrings.Get(17346))
				&& !FileExists(JoinStrings(GetStartupPath(), ResourceStrings.Get(17354))))
			{
				SetText(txtStyle, ResourceStrings.Get(17374));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkAction_CheckedChanged(object sender, EventArgs e)
		{
			// The box acts as a trigger: a checked state is undone at once and nothing else runs
			// in this call.
			if (IsChecked(chkAction))
			{
				// If SetChecked raises CheckedChanged, that nested call sees the box unchecked and
				// goes on to PerformAction.
				SetChecked(chkAction, false);
				return;
			}

			PerformAction();
			ShowMessage(ResourceStrings.Get(17448));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkMaster_CheckedChanged(object sender, EventArgs e)
		{
			// The master box gates both its own dependent control and the slave box.
			SetEnabled(ctlMasterDependent, IsChecked(chkMaster));
			SetEnabled(chkSlave, IsChecked(chkMaster));
			// Disabling chkSlave does not change its Checked value, so its CheckedChanged would
			// not fire; calling the handler directly refreshes ctlSlaveDependent. This must follow
			// the SetEnabled above because the handler reads IsEnabled(chkSlave).
			this.chkSlave_CheckedChanged(null, EventArgs.Empty);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkSlave_CheckedChanged(object sender, EventArgs e)
		{
			// Both states are required: with master unchecked the slave box is disabled, so its
			// dependent control stays off even if the slave box is still checked.
			SetEnabled(ctlSlaveDependent, IsEnabled(chkSlave) && IsChecked(chkSlave));
		}
		#endregion Events

		#region Helpers

		/// <summary>
		/// Every helper below takes object and casts it, so an argument of another type throws
		/// InvalidCastException at the cast. This one disposes any IDisposable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object target)
		{
			((IDisposable)target).Dispose();
		}

		/// <summary>
		/// Calls the protected Dispose(bool) of a dlgConfig instance, which a static member of the
		/// same class is allowed to reach.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeForm(object form, bool disposing)
		{
			((dlgConfig)form).Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCheckEditProperties(object edit)
		{
			// The Properties getters return the editor's repository item, which the setter helpers
			// below (masks, buttons, limits) then configure.
			return ((CheckEdit)edit).Properties;
		}

		/// <summary>
		/// Starts ISupportInitialize batched initialisation, which the interface ends with EndInit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginInitObject(object target)
		{
			((System.ComponentModel.ISupportInitialize)target).BeginInit();
		}

		/// <summary>
		/// SuspendLayout defers layout until ResumeLayout; suspensions nest, so each one needs its
		/// own resume.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCalcEditProperties(object edit)
		{
			return ((CalcEdit)edit).Properties;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComboBoxProperties(object edit)
		{
			return ((ComboBoxEdit)edit).Properties;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSpinEditProperties(object edit)
		{
			return ((SpinEdit)edit).Properties;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMemoEditProperties(object edit)
		{
			return ((MemoEdit)edit).Properties;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTextEditProperties(object edit)
		{
			return ((TextEdit)edit).Properties;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendFormLayout(object form)
		{
			((XtraForm)form).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}

		/// <summary>
		/// The string cast lets a null name through as null, while any non-string object throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckCaption(object item, object caption)
		{
			((RepositoryItemCheckEdit)item).Caption = (string)caption;
		}

		/// <summary>
		/// Check edits given the same RadioGroupIndex act as one radio group, so checking one
		/// unchecks the others.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioGroupIndex(object item, int index)
		{
			((RepositoryItemCheckEdit)item).RadioGroupIndex = index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object control, Size size)
		{
			((Control)control).Size = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolTipItemText(object item, object text)
		{
			((ToolTipItem)item).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolTipItems(object toolTip)
		{
			return ((SuperToolTip)toolTip).Items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddToolTipItem(object items, object item)
		{
			// Returns the position at which the item was added to the collection.
			return ((ToolTipItemCollection)items).Add((BaseToolTipItem)item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSuperTip(object control, object toolTip)
		{
			((BaseControl)control).SuperTip = (SuperToolTip)toolTip;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object control, int index)
		{
			((Control)control).TabIndex = index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabStop(object edit, bool tabStop)
		{
			((BaseEdit)edit).TabStop = tabStop;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEditValue(object edit, object value)
		{
			((BaseEdit)edit).EditValue = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogResult(object button, DialogResult result)
		{
			((BaseButton)button).DialogResult = result;
		}

		/// <summary>
		/// Each call adds one subscription, so adding the same handler twice makes it run twice per
		/// click.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedTabPage(object tabControl, object page)
		{
			((XtraTabControl)tabControl).SelectedTabPage = (XtraTabPage)page;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTabPages(object tabControl)
		{
			return ((XtraTabControl)tabControl).TabPages;
		}

		/// <summary>
		/// AddRange appends the pages in array order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTabPages(object pages, object newPages)
		{
			((XtraTabPageCollection)pages).AddRange((XtraTabPage[])newPages);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageSize(object page, Size size)
		{
			((XtraTabPage)page).Size = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEnterMoveNextControl(object edit, bool value)
		{
			((TextEdit)edit).EnterMoveNextControl = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEditorButtons(object properties)
		{
			return ((RepositoryItemButtonEdit)properties).Buttons;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddEditorButtons(object buttons, object newButtons)
		{
			((EditorButtonCollection)buttons).AddRange((EditorButton[])newButtons);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCalcPrecision(object properties, int precision)
		{
			((RepositoryItemCalcEdit)properties).Precision = precision;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowHtmlText(object toolTip, DefaultBoolean value)
		{
			((SuperToolTip)toolTip).AllowHtmlText = value;
		}

		/// <summary>
		/// As with AddClickHandler, repeated calls stack subscriptions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddCheckedChangedHandler(object edit, object handler)
		{
			((CheckEdit)edit).CheckedChanged += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDropDownRows(object properties, int rows)
		{
			((RepositoryItemComboBox)properties).DropDownRows = rows;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextEditStyle(object properties, TextEditStyles style)
		{
			((RepositoryItemButtonEdit)properties).TextEditStyle = style;
		}

		/// <summary>
		/// False makes the spin editor work with whole numbers only.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIsFloatValue(object properties, bool value)
		{
			((RepositoryItemSpinEdit)properties).IsFloatValue = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMask(object properties)
		{
			return ((RepositoryItemTextEdit)properties).Mask;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEditMask(object mask, object editMask)
		{
			((MaskProperties)mask).EditMask = (string)editMask;
		}

		/// <summary>
		/// The spin editor limits its value to the range set by SetMinValue and SetMaxValue.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaxValue(object properties, decimal value)
		{
			((RepositoryItemSpinEdit)properties).MaxValue = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMinValue(object properties, decimal value)
		{
			((RepositoryItemSpinEdit)properties).MinValue = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLabelAppearance(object label)
		{
			return ((LabelControl)label).Appearance;
		}

		/// <summary>
		/// Used together with GetLabelAppearance and SetForeColor to colour a label red.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetRedColor()
		{
			return Color.Red;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForeColor(object appearance, Color color)
		{
			((AppearanceObject)appearance).ForeColor = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAppearanceOptions(object appearance)
		{
			return ((AppearanceObject)appearance).Options;
		}

		/// <summary>
		/// UseForeColor tells the appearance to apply its own ForeColor instead of the default one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseForeColor(object options, bool value)
		{
			((AppearanceOptions)options).UseForeColor = value;
		}
		#endregion Helpers
	}
}
