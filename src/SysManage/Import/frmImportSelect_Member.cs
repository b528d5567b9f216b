/*
 * Lets the user choose an .xls file and import member records through an ImportFromExcel_Member
 * instance while showing its progress. Load creates the importer, wires its PostMessage callback
 * to Importer_PostMessage and lists the column names it returns in a label. The import button
 * checks the file, asks for confirmation, requires a successful backup, then calls Init with the
 * path and Start. From then on the importer drives the form through messages: start disables both
 * buttons and sets the progress range, progress moves the bar, question asks the user, and stop,
 * complete or errorData re-enable the buttons.
 */
using System;
using System.Windows.Forms;
using ZalneNex.Dev;
using System.IO;
using System.Collections.Generic;
using ZalneNex.Utility;
using obriTro.Data;
using System.Data;


namespace obriTro.SysManage.Import
{
    /// <summary>
    /// 从Excel文件导入会员信息
    /// </summary>
    public partial class frmImportSelect_Member : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created once in Load and reused by every import click, which calls Init and then Start
        /// on it.
        /// </summary>
        ImportFromExcelEx me;
        /// <summary>
        /// Integer sent with the start message, used as the progress bar maximum.
        /// </summary>
        int maxlen;

        public frmImportSelect_Member()
        {
            InitializeComponent();
        }

        private void frmImportSelect_Member_Load(object e, System.EventArgs f)
        {
            List<string> list;

            InitHelp();

            me = new ImportFromExcel_Member();
            me.PostMessageHandler += new ImportFromExcelEx.PostMessage(this.Importer_PostMessage);
            lblColumns.Text = "";

            list = me.ShowColumns(false);

            foreach (string item in list)
            {
                lblColumns.Text = lblColumns.Text + string.Format("{0} ", item);
            }
        }

        private void InitHelp()
        {
            ZalneNex.Utility.HelpManager.Instance.Add(this, ZalneNex.Utility.HelpType.导入会员信息);
            ZalneNex.Utility.HelpManager.Instance.AddClick(this.lblHelp, ZalneNex.Utility.HelpType.导入会员信息);
        }

        private void Importer_PostMessage(ImportFromExcelEx.MsgType e, object f, string m)
        {
            switch (e)
            {
                case ImportFromExcelEx.MsgType.start:
                    maxlen = (int)f;
                    this.pbImport.Maximum = maxlen;
                    this.btnImport.Enabled = false;
                    this.btnClose.Enabled = false;
                    break;
                case ImportFromExcelEx.MsgType.progress:
                    int value = (int)f;
                    // A value above the maximum is skipped, because ProgressBar.Value throws for
                    // values outside its range.
                    if (value <= this.pbImport.Maximum)
                    {
                        this.pbImport.Value = value;
                    }
                    break;
                case ImportFromExcelEx.MsgType.question:
                    // Shows the invalid rows sent by the importer and passes the user's choice
                    // back to it so it can go on.
                    me.AnsweQuestion(frmInvalidData.Show(f as DataTable));
                    break;
                case ImportFromExcelEx.MsgType.stop:
                case ImportFromExcelEx.MsgType.complete:
                    this.btnImport.Enabled = true;
                    this.btnClose.Enabled = true;
                    ZalneNex.PublicFunc.PlayOKSound();
                    break;
                case ImportFromExcelEx.MsgType.errorData:
                    ZalneNex.Dev.PublicFunc.MsgError(m);
                    this.btnImport.Enabled = true;
                    this.btnClose.Enabled = true;
                    break;
            }
            // Runs for every message type, so the label always shows the text of the latest
            // message.
            this.lblMessage.Text = m;
        }

        private void btnBrowse_Click(object e, System.EventArgs f)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.FileName = "";
            dlg.Filter = "Excel文件,*.xls|*.xls";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.txtFileName.Text = dlg.FileName;
            }
        }

        private void btnImport_Click(object e, System.EventArgs f)
        {
            string fileName;

            fileName = this.txtFileName.Text;
            if (DevFunc.TextEditMsgEmpty(this.txtFileName, "请选择要导入的Excel文件"))
            {
                return;
            }

            if (File.Exists(fileName) == false)
            {
                DevFunc.TextEditMsgError(this.txtFileName, "Excel文件不存在");
                return;
            }

            if (ZalneNex.Dev.PublicFunc.MsgQuestion("确定要导入会员信息吗？"))
            {
                // Nothing is imported unless the backup succeeds; Init must run before Start so
                // the importer knows the file.
                if (DataMgr.Instance.Backup_BeforeImport())
                {
                    me.Init(fileName);
                    me.Start();
                }
                else
                {
                    ZalneNex.Dev.PublicFunc.MsgError("备份数据失败，不能导入");
                }
            }
        }

        private void frmImportSelect_Member_FormClosing(object e, FormClosingEventArgs f)
        {
            // The import button stays disabled from the start message until stop, complete or
            // errorData, so closing is refused while a run is in progress.
            if (this.btnImport.Enabled == false)
            {
                f.Cancel = true;
            }
        }
    }
}
