/*
 * A dialog that imports goods data from an Excel file selected by the user, using an
 * ImportFromExcel_Goods instance and showing the importer's messages in the form. On load it
 * registers help, subscribes to the importer's PostMessage callback and lists the importer's
 * expected columns in a label. The OK handler checks the chosen path, asks for confirmation and
 * requires a pre-import backup to succeed before it calls Init and then Start. The callback
 * disables both buttons when a run starts and enables them again on stop, completion or a data
 * error. The form refuses to close while OK is disabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using obriTro.Data;

namespace obriTro.SysManage.Import
{
    /// <summary>
    /// 从Excel文件导入商品信息
    /// </summary>
    public class frmImportSelect_Goods : XtraForm
    {
        /// <summary>
        /// 从Excel导入数据
        /// </summary>
        private ImportFromExcelEx _importFromExcel;
        /// <summary>
        /// Total sent with the start message; it becomes the progress bar's Maximum.
        /// </summary>
        private int _MaxProgress;
        private IContainer components = null;
        private System.Windows.Forms.ProgressBar pgsProgress;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private GroupControl grpControl;
        private LabelControl lblInput2;
        private GroupControl groupControl1;
        private LabelControl lblInput1;
        private TextEdit txtFile;
        private SimpleButton btnFile;
        private GroupControl groupControl2;
        private LabelControl lblLine1;
        private LabelControl lblLine2;
        private LabelControl lblLine3;
        private LabelControl lblLine4;
        private LabelControl lblLine5;
        private LabelControl lblLine6;
        private LabelControl lblLine7;
        private HyperLinkEdit linVip;
        private LabelControl lblHelpTitle;
        private HyperLinkEdit linExcelTool;

        public frmImportSelect_Goods()
        {
            InitializeComponent();
        }

        private void frmImportSelect_Goods_Load(object sender, EventArgs e)
        {
            SetHelp();
            _importFromExcel = new ImportFromExcel_Goods();
            // The handler must be attached before Start runs in btnOk_Click, or start and progress
            // messages would never reach this form.
            _importFromExcel.PostMessageHandler += new ImportFromExcelEx.PostMessage(ImportFromExcel_PostMessage);
            lblLine7.Text = "";
            // Each returned column is formatted and appended to lblLine7; an empty list leaves the
            // label blank.
            List<string> columns = _importFromExcel.ShowColumns(false);
            foreach (string column in columns)
            {
                lblLine7.Text = lblLine7.Text + string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(238606), column);
            }
            txtFile.Select();
        }

        private void SetHelp()
        {
            ZalneNex.Utility.HelpManager.Instance.Add(this, ZalneNex.Utility.HelpType.导入商品信息);
            ZalneNex.Utility.HelpManager.Instance.AddClick(lblHelpTitle, ZalneNex.Utility.HelpType.导入商品信息);
        }

        /// <summary>
        /// The type of obj depends on the message: an int for start and progress, and a DataTable
        /// for question.
        /// </summary>
        private void ImportFromExcel_PostMessage(ImportFromExcelEx.MsgType e, object obj, string strMsg)
        {
            switch (e)
            {
                case ImportFromExcelEx.MsgType.start:
                    _MaxProgress = (int)obj;
                    pgsProgress.Maximum = _MaxProgress;
                    btnOk.Enabled = false;
                    btnCancel.Enabled = false;
                    break;
                case ImportFromExcelEx.MsgType.stop:
                case ImportFromExcelEx.MsgType.complete:
                    btnOk.Enabled = true;
                    btnCancel.Enabled = true;
                    ZalneNex.PublicFunc.PlayOKSound();
                    break;
                case ImportFromExcelEx.MsgType.progress:
                    int value = (int)obj;
                    // Setting a ProgressBar Value above Maximum throws, so overshooting values are
                    // skipped. For example, with Maximum 200, a progress value of 201 leaves the
                    // bar unchanged.
                    if (value <= pgsProgress.Maximum)
                    {
                        pgsProgress.Value = value;
                    }
                    break;
                case ImportFromExcelEx.MsgType.errorData:
                    ZalneNex.Dev.PublicFunc.MsgError(strMsg);
                    btnOk.Enabled = true;
                    btnCancel.Enabled = true;
                    break;
                case ImportFromExcelEx.MsgType.question:
                    // The table is shown in frmInvalidData, and that dialog's result is passed
                    // back to the importer as its answer.
                    _importFromExcel.AnsweQuestion(frmInvalidData.Show(obj as DataTable));
                    break;
            }
            // This runs for every message type, including types no case matches, so lblLine2
            // always shows the latest message text.
            lblLine2.Text = strMsg;
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.FileName = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(238618);
            dialog.Filter = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(238642);
            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            // txtFile is read-only, so this dialog is the only way the path gets set. Cancelling
            // the dialog keeps the previous path.
            txtFile.Text = dialog.FileName;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (ZalneNex.Dev.DevFunc.TextEditMsgEmpty(txtFile, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(238688)))
            {
                return;
            }
            string fileName = txtFile.Text;
            if (!File.Exists(fileName))
            {
                ZalneNex.Dev.DevFunc.TextEditMsgError(txtFile, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(238722));
                return;
            }
            if (!ZalneNex.Dev.PublicFunc.MsgQuestion(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(238776)))
            {
                return;
            }
            // The import starts only after the backup reports success. On failure, Init and Start
            // are never reached and the import does not run.
            if (!DataMgr.Instance.Backup_BeforeImport())
            {
                ZalneNex.Dev.PublicFunc.MsgError(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(238868));
                return;
            }
            _importFromExcel.Init(fileName);
            _importFromExcel.Start();
        }

        private void frmImportSelect_Goods_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK is disabled only between a start message and the next stop, complete or errorData
            // message, so closing is blocked for the length of a run.
            if (!btnOk.Enabled)
            {
                e.Cancel = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the column description group, the file picker and the progress group. Makes
        /// btnCancel the form's CancelButton and wires the Load, FormClosing and click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportSelect_Goods));
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            this.pgsProgress = new System.Windows.Forms.ProgressBar();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.grpControl = new DevExpress.XtraEditors.GroupControl();
            this.lblHelpTitle = new DevExpress.XtraEditors.LabelControl();
            this.linExcelTool = new DevExpress.XtraEditors.HyperLinkEdit();
            this.linVip = new DevExpress.XtraEditors.HyperLinkEdit();
            this.lblLine6 = new DevExpress.XtraEditors.LabelControl();
            this.lblLine4 = new DevExpress.XtraEditors.LabelControl();
            this.lblLine7 = new DevExpress.XtraEditors.LabelControl();
            this.lblLine5 = new DevExpress.XtraEditors.LabelControl();
            this.lblInput2 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.txtFile = new DevExpress.XtraEditors.TextEdit();
            this.lblInput1 = new DevExpress.XtraEditors.LabelControl();
            this.btnFile = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.lblLine1 = new DevExpress.XtraEditors.LabelControl();
            this.lblLine2 = new DevExpress.XtraEditors.LabelControl();
            this.lblLine3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.grpControl)).BeginInit();
            this.grpControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linExcelTool.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linVip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pgsProgress
            // 
            this.pgsProgress.Location = new System.Drawing.Point(93, 45);
            this.pgsProgress.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(238882);
            this.pgsProgress.Size = new System.Drawing.Size(417, 17);
            this.pgsProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pgsProgress.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(345, 320);
            this.btnOk.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(238910);
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            toolTipItem1.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(238938);
            superToolTip1.Items.Add(toolTipItem1);
            this.btnOk.SuperTip = superToolTip1;
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(238982);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(447, 320);
            this.btnCancel.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239002);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            toolTipItem2.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239026);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnCancel.SuperTip = superToolTip2;
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239038);
            // 
            // grpControl
            // 
            this.grpControl.Controls.Add(this.lblHelpTitle);
            this.grpControl.Controls.Add(this.linExcelTool);
            this.grpControl.Controls.Add(this.linVip);
            this.grpControl.Controls.Add(this.lblLine6);
            this.grpControl.Controls.Add(this.lblLine4);
            this.grpControl.Controls.Add(this.lblLine7);
            this.grpControl.Controls.Add(this.lblLine5);
            this.grpControl.Controls.Add(this.lblInput2);
            this.grpControl.Location = new System.Drawing.Point(12, 12);
            this.grpControl.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239054);
            this.grpControl.Size = new System.Drawing.Size(519, 167);
            this.grpControl.TabIndex = 0;
            this.grpControl.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239084);
            // 
            // lblHelpTitle
            // 
            this.lblHelpTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHelpTitle.Appearance.Image = ((System.Drawing.Image)(resources.GetObject(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239096))));
            this.lblHelpTitle.Appearance.Options.UseImage = true;
            this.lblHelpTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblHelpTitle.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblHelpTitle.Location = new System.Drawing.Point(470, 0);
            this.lblHelpTitle.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239166);
            this.lblHelpTitle.Size = new System.Drawing.Size(49, 22);
            toolTipItem3.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239202);
            superToolTip3.Items.Add(toolTipItem3);
            this.lblHelpTitle.SuperTip = superToolTip3;
            this.lblHelpTitle.TabIndex = 25;
            this.lblHelpTitle.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239222);
            // 
            // linExcelTool
            // 
            this.linExcelTool.EditValue = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239230);
            this.linExcelTool.Location = new System.Drawing.Point(333, 46);
            this.linExcelTool.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239320);
            this.linExcelTool.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.linExcelTool.Properties.Appearance.Options.UseBackColor = true;
            this.linExcelTool.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.linExcelTool.Properties.Caption = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239352);
            this.linExcelTool.Size = new System.Drawing.Size(177, 19);
            toolTipItem4.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239384);
            superToolTip4.Items.Add(toolTipItem4);
            this.linExcelTool.SuperTip = superToolTip4;
            this.linExcelTool.TabIndex = 6;
            // 
            // linVip
            // 
            this.linVip.EditValue = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239454);
            this.linVip.Location = new System.Drawing.Point(360, 26);
            this.linVip.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239566);
            this.linVip.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.linVip.Properties.Appearance.Options.UseBackColor = true;
            this.linVip.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.linVip.Properties.Caption = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239598);
            this.linVip.Size = new System.Drawing.Size(150, 19);
            toolTipItem5.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239624);
            superToolTip5.Items.Add(toolTipItem5);
            this.linVip.SuperTip = superToolTip5;
            this.linVip.TabIndex = 5;
            // 
            // lblLine6
            // 
            this.lblLine6.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblLine6.Appearance.Options.UseForeColor = true;
            this.lblLine6.Location = new System.Drawing.Point(10, 98);
            this.lblLine6.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239696);
            this.lblLine6.Size = new System.Drawing.Size(100, 14);
            this.lblLine6.TabIndex = 3;
            this.lblLine6.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239726);
            // 
            // lblLine4
            // 
            this.lblLine4.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblLine4.Appearance.Options.UseForeColor = true;
            this.lblLine4.Location = new System.Drawing.Point(10, 51);
            this.lblLine4.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239748);
            this.lblLine4.Size = new System.Drawing.Size(52, 14);
            this.lblLine4.TabIndex = 1;
            this.lblLine4.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239778);
            // 
            // lblLine7
            // 
            this.lblLine7.Appearance.Font = new System.Drawing.Font(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239792), 9f, System.Drawing.FontStyle.Bold);
            this.lblLine7.Appearance.Options.UseFont = true;
            this.lblLine7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblLine7.Location = new System.Drawing.Point(35, 118);
            this.lblLine7.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239808);
            this.lblLine7.Size = new System.Drawing.Size(455, 14);
            this.lblLine7.TabIndex = 4;
            this.lblLine7.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239842);
            // 
            // lblLine5
            // 
            this.lblLine5.Appearance.Font = new System.Drawing.Font(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239916), 9f, System.Drawing.FontStyle.Bold);
            this.lblLine5.Appearance.Options.UseFont = true;
            this.lblLine5.Location = new System.Drawing.Point(35, 71);
            this.lblLine5.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239932);
            this.lblLine5.Size = new System.Drawing.Size(156, 14);
            this.lblLine5.TabIndex = 2;
            this.lblLine5.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239962);
            // 
            // lblInput2
            // 
            this.lblInput2.Location = new System.Drawing.Point(10, 26);
            this.lblInput2.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(239990);
            this.lblInput2.Size = new System.Drawing.Size(328, 14);
            this.lblInput2.TabIndex = 0;
            this.lblInput2.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(240020);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.txtFile);
            this.groupControl1.Controls.Add(this.lblInput1);
            this.groupControl1.Controls.Add(this.btnFile);
            this.groupControl1.Location = new System.Drawing.Point(12, 185);
            this.groupControl1.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(240084);
            this.groupControl1.Size = new System.Drawing.Size(519, 54);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(240114);
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(78, 27);
            this.txtFile.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(240136);
            this.txtFile.Properties.ReadOnly = true;
            this.txtFile.Size = new System.Drawing.Size(336, 21);
            this.txtFile.TabIndex = 1;
            // 
            // lblInput1
            // 
            this.lblInput1.Appearance.Options.UseTextOptions = true;
            this.lblInput1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblInput1.Location = new System.Drawing.Point(16, 30);
            this.lblInput1.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(240154);
            this.lblInput1.Size = new System.Drawing.Size(56, 14);
            this.lblInput1.TabIndex = 0;
            this.lblInput1.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(240184);
            // 
            // btnFile
            // 
            this.btnFile.Location = new System.Drawing.Point(435, 26);
            this.btnFile.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(240204);
            this.btnFile.Size = new System.Drawing.Size(75, 23);
            toolTipItem6.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(240224);
            superToolTip6.Items.Add(toolTipItem6);
            this.btnFile.SuperTip = superToolTip6;
            this.btnFile.TabIndex = 2;
            this.btnFile.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(240250);
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.pgsProgress);
            this.groupControl2.Controls.Add(this.lblLine1);
            this.groupControl2.Controls.Add(this.lblLine2);
            this.groupControl2.Controls.Add(this.lblLine3);
            this.groupControl2.Location = new System.Drawing.Point(12, 246);
            this.groupControl2.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(240272);
            this.groupControl2.Size = new System.Drawing.Size(519, 68);
            this.groupControl2.TabIndex = 2;
            this.groupControl2.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(240302);
            // 
            // lblLine1
            // 
            this.lblLine1.Appearance.Options.UseTextOptions = true;
            this.lblLine1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblLine1.Location = new System.Drawing.Point(16, 48);
            this.lblLine1.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(240324);
            this.lblLine1.Size = new System.Drawing.Size(52, 14);
            this.lblLine1.TabIndex = 2;
            this.lblLine1.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(240354);
            // 
            // lblLine2
            // 
            this.lblLine2.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblLine2.Appearance.Options.UseForeColor = true;
            this.lblLine2.Appearance.Options.UseTextOptions = true;
            this.lblLine2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblLine2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblLine2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLine2.Location = new System.Drawing.Point(85, 29);
            this.lblLine2.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(240368);
            this.lblLine2.Size = new System.Drawing.Size(411, 14);
            this.lblLine2.TabIndex = 1;
            this.lblLine2.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(240394);
            // 
            // lblLine3
            // 
            this.lblLine3.Appearance.Options.UseTextOptions = true;
            this.lblLine3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblLine3.Location = new System.Drawing.Point(16, 29);
            this.lblLine3.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(240420);
            this.lblLine3.Size = new System.Drawing.Size(52, 14);
            this.lblLine3.TabIndex = 0;
            this.lblLine3.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(240450);
            // 
            // frmImportSelect_Goods
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 245, 241);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(544, 356);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.grpControl);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(240464);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(240510);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmImportSelect_Goods_FormClosing);
            this.Load += new System.EventHandler(this.frmImportSelect_Goods_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpControl)).EndInit();
            this.grpControl.ResumeLayout(false);
            this.grpControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linExcelTool.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linVip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
