/*
 * Runs a modal dialog that edits a LangManage's text-replacement pairs and tax settings. On load
 * it binds the table from m_lang.Output() to the grid and fills the tax controls from m_taxType
 * and m_dbTax. The add and delete buttons change rows of that bound DataTable in place, matching
 * rows on the trimmed "Key" text. OK writes the tax type, the rate and the table back to m_lang.
 * Cancel skips that write-back.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.ComponentModel;
using obriTro.Data;
using obriTro.POS.Print;
using DevExpress.XtraGrid.Views.Base;
using ZalneNex;
using ZalneNex.Dev;
using PublicFunc = ZalneNex.Dev.PublicFunc;
using ZalneNex.Utility;
using DevExpress.XtraGrid.Columns;
using System.Resources;

namespace obriTro.SysManage
{
	public class dlgLang : XtraForm
	{
		private IContainer components;
		private DevExpress.XtraEditors.GroupControl groupControl4;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.XtraEditors.GroupControl groupControl3;
		private DevExpress.XtraEditors.SimpleButton bCancel;
		private DevExpress.XtraEditors.SimpleButton bExample;
		private DevExpress.XtraEditors.SimpleButton bOK;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraEditors.TextEdit teDest;
		private DevExpress.XtraEditors.TextEdit teSrc;
		private DevExpress.XtraEditors.SimpleButton bMod;
		private DevExpress.XtraEditors.SimpleButton bNew;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraGrid.Columns.GridColumn colSource;
		private DevExpress.XtraGrid.Columns.GridColumn colDest;
		private DevExpress.XtraEditors.CalcEdit teTax;
		private DevExpress.XtraEditors.CheckEdit ceTax;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.CheckEdit ceTaxInclude;
		/// <summary>
		/// Set by the constructor, read in dlgLang_Load and written only in bOK_Click.
		/// </summary>
		private LangManage m_lang;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			SuperToolTip superToolTip1 = new SuperToolTip();
			ToolTipItem toolTipItem1 = new ToolTipItem();
			SuperToolTip superToolTip2 = new SuperToolTip();
			ToolTipItem toolTipItem2 = new ToolTipItem();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(dlgLang));
			SuperToolTip superToolTip3 = new SuperToolTip();
			ToolTipItem toolTipItem3 = new ToolTipItem();
			SuperToolTip superToolTip4 = new SuperToolTip();
			ToolTipItem toolTipItem4 = new ToolTipItem();
			SuperToolTip superToolTip5 = new SuperToolTip();
			ToolTipItem toolTipItem5 = new ToolTipItem();
			SuperToolTip superToolTip6 = new SuperToolTip();
			ToolTipItem toolTipItem6 = new ToolTipItem();
			SuperToolTip superToolTip7 = new SuperToolTip();
			ToolTipItem toolTipItem7 = new ToolTipItem();
			SuperToolTip superToolTip8 = new SuperToolTip();
			ToolTipItem toolTipItem8 = new ToolTipItem();
			SuperToolTip superToolTip9 = new SuperToolTip();
			ToolTipItem toolTipItem9 = new ToolTipItem();
			SuperToolTip superToolTip10 = new SuperToolTip();
			ToolTipItem toolTipItem10 = new ToolTipItem();
			this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colSource = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDest = new DevExpress.XtraGrid.Columns.GridColumn();
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.teDest = new DevExpress.XtraEditors.TextEdit();
			this.teSrc = new DevExpress.XtraEditors.TextEdit();
			this.bMod = new DevExpress.XtraEditors.SimpleButton();
			this.bNew = new DevExpress.XtraEditors.SimpleButton();
			this.bCancel = new DevExpress.XtraEditors.SimpleButton();
			this.bExample = new DevExpress.XtraEditors.SimpleButton();
			this.bOK = new DevExpress.XtraEditors.SimpleButton();
			this.teTax = new DevExpress.XtraEditors.CalcEdit();
			this.ceTax = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.ceTaxInclude = new DevExpress.XtraEditors.CheckEdit();
			((ISupportInitialize)(this.groupControl4)).BeginInit();
			this.groupControl4.SuspendLayout();
			((ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((ISupportInitialize)(this.gridControl1)).BeginInit();
			((ISupportInitialize)(this.gridView1)).BeginInit();
			((ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
			((ISupportInitialize)(this.teDest.Properties)).BeginInit();
			((ISupportInitialize)(this.teSrc.Properties)).BeginInit();
			((ISupportInitialize)(this.teTax.Properties)).BeginInit();
			((ISupportInitialize)(this.ceTax.Properties)).BeginInit();
			((ISupportInitialize)(this.ceTaxInclude.Properties)).BeginInit();
			base.SuspendLayout();
			this.groupControl4.Controls.Add(this.labelControl2);
			this.groupControl4.Location = new Point(12, 2);
			this.groupControl4.Name = "groupControl4";
			this.groupControl4.Size = new Size(441, 67);
			this.groupControl4.TabIndex = 0;
			this.groupControl4.Text = "Translate";
			this.labelControl2.Location = new Point(6, 29);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new Size(432, 28);
			this.labelControl2.TabIndex = 0;
			this.labelControl2.Text = "Translation: Find \"Original\", Replace with \"Translate\".\nYou can Select one and click";
			this.groupControl2.Controls.Add(this.gridControl1);
			this.groupControl2.Location = new Point(12, 75);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new Size(441, 233);
			this.groupControl2.TabIndex = 1;
			this.groupControl2.Text = "Select";
			this.gridControl1.Dock = DockStyle.Fill;
			this.gridControl1.Location = new Point(2, 23);
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.Size = new Size(437, 208);
			this.gridControl1.TabIndex = 0;
			this.gridControl1.ViewCollection.AddRange(new BaseView[]
			{
				this.gridView1
			});
			this.gridView1.Columns.AddRange(new GridColumn[]
			{
				this.colSource,
				this.colDest
			});
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.colSource.Caption = "Original";
			this.colSource.FieldName = "Key";
			this.colSource.Name = "colSource";
			this.colSource.OptionsColumn.FixedWidth = true;
			this.colSource.Visible = true;
			this.colSource.VisibleIndex = 0;
			this.colSource.Width = 150;
			this.colDest.Caption = "Translate";
			this.colDest.FieldName = "Value";
			this.colDest.Name = "colDest";
			this.colDest.Visible = true;
			this.colDest.VisibleIndex = 1;
			this.colDest.Width = 266;
			this.groupControl3.Controls.Add(this.labelControl4);
			this.groupControl3.Controls.Add(this.labelControl3);
			this.groupControl3.Controls.Add(this.teDest);
			this.groupControl3.Controls.Add(this.teSrc);
			this.groupControl3.Controls.Add(this.bMod);
			this.groupControl3.Controls.Add(this.bNew);
			this.groupControl3.Location = new Point(12, 314);
			this.groupControl3.Name = "groupControl3";
			this.groupControl3.Size = new Size(441, 62);
			this.groupControl3.TabIndex = 2;
			this.groupControl3.Text = "Input";
			this.labelControl4.Location = new Point(176, 34);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new Size(48, 14);
			this.labelControl4.TabIndex = 2;
			this.labelControl4.Text = "Translate";
			this.labelControl3.Location = new Point(7, 34);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new Size(48, 14);
			this.labelControl3.TabIndex = 0;
			this.labelControl3.Text = "Original";
			this.teDest.EnterMoveNextControl = true;
			this.teDest.Location = new Point(228, 31);
			this.teDest.Name = "teDest";
			this.teDest.Size = new Size(124, 21);
			toolTipItem1.Text = "Text to print instead";
			superToolTip1.Items.Add(toolTipItem1);
			this.teDest.SuperTip = superToolTip1;
			this.teDest.TabIndex = 3;
			this.teSrc.EnterMoveNextControl = true;
			this.teSrc.Location = new Point(61, 31);
			this.teSrc.Name = "teSrc";
			this.teSrc.Size = new Size(103, 21);
			toolTipItem2.Text = "Original text to be replaced";
			superToolTip2.Items.Add(toolTipItem2);
			this.teSrc.SuperTip = superToolTip2;
			this.teSrc.TabIndex = 1;
			this.bMod.Image = (Image)resources.GetObject("bMod.Image");
			this.bMod.ImageLocation = ImageLocation.MiddleCenter;
			this.bMod.Location = new Point(407, 30);
			this.bMod.Name = "bMod";
			this.bMod.Size = new Size(25, 23);
			toolTipItem3.Text = "Delete";
			superToolTip3.Items.Add(toolTipItem3);
			this.bMod.SuperTip = superToolTip3;
			this.bMod.TabIndex = 5;
			this.bMod.Click += new EventHandler(this.bMod_Click);
			this.bNew.Image = (Image)resources.GetObject("bNew.Image");
			this.bNew.ImageLocation = ImageLocation.MiddleCenter;
			this.bNew.Location = new Point(371, 30);
			this.bNew.Name = "bNew";
			this.bNew.Size = new Size(25, 23);
			toolTipItem4.Text = "Add the pair to the list, or change the translation if the original is already listed";
			superToolTip4.Items.Add(toolTipItem4);
			this.bNew.SuperTip = superToolTip4;
			this.bNew.TabIndex = 4;
			this.bNew.Click += new EventHandler(this.bNew_Click);
			this.bCancel.DialogResult = DialogResult.Cancel;
			this.bCancel.Location = new Point(289, 416);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new Size(75, 23);
			toolTipItem5.Text = "Close without saving";
			superToolTip5.Items.Add(toolTipItem5);
			this.bCancel.SuperTip = superToolTip5;
			this.bCancel.TabIndex = 7;
			this.bCancel.Text = "Cancel";
			this.bExample.Image = obriTro.Properties.Resources.help_example16;
			this.bExample.Location = new Point(373, 416);
			this.bExample.Name = "bExample";
			this.bExample.Size = new Size(75, 23);
			toolTipItem6.Text = "Show example";
			superToolTip6.Items.Add(toolTipItem6);
			this.bExample.SuperTip = superToolTip6;
			this.bExample.TabIndex = 8;
			this.bExample.Text = "Example";
			this.bOK.DialogResult = DialogResult.OK;
			this.bOK.Location = new Point(205, 416);
			this.bOK.Name = "bOK";
			this.bOK.Size = new Size(75, 23);
			toolTipItem7.Text = "Save and close";
			superToolTip7.Items.Add(toolTipItem7);
			this.bOK.SuperTip = superToolTip7;
			this.bOK.TabIndex = 6;
			this.bOK.Text = "OK";
			this.bOK.Click += new EventHandler(this.bOK_Click);
			this.teTax.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.teTax.EnterMoveNextControl = true;
			this.teTax.Location = new Point(99, 388);
			this.teTax.Name = "teTax";
			this.teTax.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.teTax.Properties.Precision = 2;
			this.teTax.Size = new Size(55, 21);
			toolTipItem8.Text = "Tax rate in percent";
			superToolTip8.Items.Add(toolTipItem8);
			this.teTax.SuperTip = superToolTip8;
			this.teTax.TabIndex = 4;
			this.ceTax.EditValue = true;
			this.ceTax.Location = new Point(18, 388);
			this.ceTax.Name = "ceTax";
			this.ceTax.Properties.Caption = "Tax";
			this.ceTax.Size = new Size(75, 19);
			toolTipItem9.Text = "Check to calculate tax";
			superToolTip9.Items.Add(toolTipItem9);
			this.ceTax.SuperTip = superToolTip9;
			this.ceTax.TabIndex = 3;
			this.ceTax.CheckedChanged += new EventHandler(this.ceTax_CheckedChanged);
			this.labelControl1.Location = new Point(160, 392);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new Size(12, 14);
			this.labelControl1.TabIndex = 5;
			this.labelControl1.Text = "1.";
			this.ceTaxInclude.EditValue = true;
			this.ceTaxInclude.Location = new Point(186, 389);
			this.ceTaxInclude.Name = "ceTaxInclude";
			this.ceTaxInclude.Properties.Caption = "Tax-Include";
			this.ceTaxInclude.Size = new Size(66, 19);
			toolTipItem10.Text = "Check if prices include tax";
			superToolTip10.Items.Add(toolTipItem10);
			this.ceTaxInclude.SuperTip = superToolTip10;
			this.ceTaxInclude.TabIndex = 3;
			base.AutoScaleDimensions = new SizeF(7f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(465, 451);
			base.Controls.Add(this.labelControl1);
			base.Controls.Add(this.ceTaxInclude);
			base.Controls.Add(this.ceTax);
			base.Controls.Add(this.teTax);
			base.Controls.Add(this.bCancel);
			base.Controls.Add(this.bExample);
			base.Controls.Add(this.bOK);
			base.Controls.Add(this.groupControl2);
			base.Controls.Add(this.groupControl3);
			base.Controls.Add(this.groupControl4);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			this.Name = "dlgLanguage";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Language";
			this.Load += new EventHandler(this.dlgLang_Load);
			((ISupportInitialize)(this.groupControl4)).EndInit();
			this.groupControl4.ResumeLayout(false);
			this.groupControl4.PerformLayout();
			((ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			((ISupportInitialize)(this.gridControl1)).EndInit();
			((ISupportInitialize)(this.gridView1)).EndInit();
			((ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			this.groupControl3.PerformLayout();
			((ISupportInitialize)(this.teDest.Properties)).EndInit();
			((ISupportInitialize)(this.teSrc.Properties)).EndInit();
			((ISupportInitialize)(this.teTax.Properties)).EndInit();
			((ISupportInitialize)(this.ceTax.Properties)).EndInit();
			((ISupportInitialize)(this.ceTaxInclude.Properties)).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public dlgLang(LangManage lang)
		{
			this.InitializeComponent();
			// Must be set before Load fires, because dlgLang_Load dereferences it.
			this.m_lang = lang;
		}

		private void dlgLang_Load(object sender, EventArgs e)
		{
			base.KeyPreview = true;
			// Enter in the translation box triggers the add button.
			this.teDest.KeyDown += new KeyEventHandler(this.teDest_KeyDown);
			DevFunc.InitGrid(this.gridView1);
			this.gridView1.OptionsView.ColumnAutoWidth = true;
			this.gridView1.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
			// The add and delete handlers cast this DataSource back to DataTable, so Output() must
			// yield one with "Key" and "Value" columns.
			this.gridControl1.DataSource = this.m_lang.Output();
			this.ceTax.Checked = (this.m_lang.m_taxType != TaxType.无);
			this.ceTaxInclude.Checked = (this.m_lang.m_taxType == TaxType.价内税);
			// The rate is stored as a fraction and shown as a percent: 0.05 displays as 5.00.
			this.teTax.Value = (decimal)(this.m_lang.m_dbTax * 100.0);
			this.InitHelp();
		}

		private void teDest_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Marking the key handled keeps EnterMoveNextControl from also moving focus.
				e.Handled = true;
				this.bNew.PerformClick();
			}
		}

		private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			// Null when no row is focused, and the input boxes then keep their text.
			DataRow currentDataRow = DevFunc.GetCurrentDataRow(this.gridView1);
			if (currentDataRow != null)
			{
				this.teSrc.Text = currentDataRow["Key"].ToString();
				this.teDest.Text = currentDataRow["Value"].ToString();
			}
		}

		private void InitHelp()
		{
			HelpManager.Instance.Add(this, HelpType.参数配置_自定义语言);
			HelpManager.Instance.AddClick(this.bExample, HelpType.参数配置_自定义语言);
		}

		private void bNew_Click(object sender, EventArgs e)
		{
			if (DevFunc.TextEditMsgEmpty(this.teSrc, "Please enter the original"))
			{
				return;
			}
			if (DevFunc.TextEditMsgEmpty(this.teDest, "Please enter the translation"))
			{
				return;
			}
			string stra = this.teSrc.Text.Trim();
			string strb = this.teDest.Text.Trim();
			DataTable dataTable = this.gridControl1.DataSource as DataTable;
			// An exact match on the trimmed original updates the existing row: with "Total"
			// listed, entering "Total" with "Sum" changes its Value and keeps both boxes filled.
			foreach (DataRow dataRow in dataTable.Rows)
			{
				if (dataRow["Key"].ToString() == stra)
				{
					dataRow["Value"] = strb;
					PublicFunc.PlayOKSound();
					this.teSrc.Select();
					return;
				}
			}
			// Only reached when no row matched, so keys stay unique through this dialog.
			DataRow dataRow2 = dataTable.NewRow();
			dataRow2["Key"] = stra;
			dataRow2["Value"] = strb;
			dataTable.Rows.Add(dataRow2);
			this.teDest.Text = "";
			this.teSrc.Text = "";
			this.teSrc.Select();
			PublicFunc.PlayOKSound();
		}

		private void bMod_Click(object sender, EventArgs e)
		{
			string text = this.teSrc.Text.Trim();
			if (text == "")
			{
				return;
			}
			// The inputs are cleared even when no row matches.
			this.teSrc.Text = "";
			this.teDest.Text = "";
			DataTable dataTable = this.gridControl1.DataSource as DataTable;
			foreach (DataRow dataRow in dataTable.Rows)
			{
				if (dataRow["Key"].ToString() == text)
				{
					// Returning right after Remove keeps the loop from continuing over the changed
					// collection.
					dataTable.Rows.Remove(dataRow);
					PublicFunc.PlayOKSound();
					return;
				}
			}
		}

		private void ceTax_CheckedChanged(object sender, EventArgs e)
		{
			this.teTax.Enabled = this.ceTax.Checked;
			this.ceTaxInclude.Enabled = this.ceTax.Checked;
		}

		private void bOK_Click(object sender, EventArgs e)
		{
			// Starts from TaxType.无 and is overridden only when tax is checked.
			this.m_lang.m_taxType = TaxType.无;
			if (this.ceTax.Checked)
			{
				if (this.ceTaxInclude.Checked)
				{
					this.m_lang.m_taxType = TaxType.价内税;
				}
				else
				{
					this.m_lang.m_taxType = TaxType.价外税;
				}
			}
			// The percent is divided by 100 and rounded to 4 places: 8.5 becomes 0.085.
			this.m_lang.m_dbTax = (double)DlMath.Round(this.teTax.Value / 100m, 4);
			// This Click runs before the button's DialogResult.OK closes the form.
			this.m_lang.Input(this.gridControl1.DataSource as DataTable);
		}
	}
}
