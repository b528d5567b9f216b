/*
 * Modal dialog that picks an .xls file, imports stocking data through an ImportFromExcelEx
 * instance and hands the loaded table back to the caller. Load creates the importer and subscribes
 * _PostMessage. The Start button checks the path, asks for confirmation, backs up the database and
 * then starts the importer. Its messages drive the progress bar, the status label, the button
 * states and closing. While an import runs, both buttons are disabled and closing is refused.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;

using ZalneNex.Utility;
using ZalneNex.Dev;
using obriTro.Data;

namespace obriTro.SysManage.Import
{
    public partial class frmImportSelect_Stocking : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created in Load. Show reads ExcelData from it once the dialog has returned OK.
        /// </summary>
        private ImportFromExcelEx fromExcel;
        private int mProgressMaxValue = 0;

        /// <summary>
        /// Returns the imported table only after a stop or complete message has set DialogResult to
        /// OK. Cancel or a plain close returns null.
        /// </summary>
        public static DataTable Show()
        {
            frmImportSelect_Stocking f = new frmImportSelect_Stocking();
            System.Windows.Forms.DialogResult dr = f.ShowDialog();
            if (dr == DialogResult.OK)
            {
                return f.fromExcel.ExcelData;
            }
            return null;
        }

        public frmImportSelect_Stocking()
        {
            ThisPublic.InitFormStyle(this);
            InitializeComponent();
        }

        #region 事件

        private void frmImportSelect_Stocking_Load(object sender, EventArgs e) {
            InitHelp();

            fromExcel = new ImportFromExcel_Stocking();
            // Subscribed before any Start call, so the start and progress messages reach this
            // form.
            fromExcel.PostMessageHandler += new ImportFromExcelEx.PostMessage(_PostMessage);

            lblColumns.Text = "";

            // Builds the column hint as bracketed names followed by spaces, e.g. columns A and B
            // give "[A] [B] ".
            List<string> columns = fromExcel.ShowColumns(false);
            foreach (string s in columns)
            {
                lblColumns.Text = lblColumns.Text + string.Format("[{0}] ", s);
            }

            txt_File.Select();
        }

        private void InitHelp()
        {
            HelpManager.Instance.Add(this, HelpType.导入商品信息);
            HelpManager.Instance.AddClick(lblHelp, HelpType.导入商品信息);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FileName = txt_File.Text;
            ofd.Filter = "Excel文件|*.xls";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                txt_File.Text = ofd.FileName;
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // The text box is read-only, so an empty path means Browse was never used or was
            // cancelled.
            if (DevFunc.TextEditMsgEmpty(txt_File, ""))
                return;

            string sFile = txt_File.Text;

            if (!File.Exists(sFile))
            {
                DevFunc.TextEditMsgError(txt_File, "文件不存在！");
                return;
            }

            if (!PublicFunc.MsgQuestion("【建议备份】\r进行此操作将影响数据库！\r\r点击【是】开始才会真正开始导入客户信息。\r\r是否继续？"))
                return;

            // The import starts only if the backup succeeds. Otherwise the form stays open for
            // another try.
            if (DataMgr.Instance.Backup_BeforeImport())
            {
                fromExcel.Init(sFile);
                fromExcel.Start();
            }
            else
            {
                PublicFunc.MsgError("备份数据库失败，导入已取消。");
            }
        }

        private void _PostMessage(ImportFromExcelEx.MsgType msgType, object data, string msg)
        {
            switch (msgType)
            {
                case ImportFromExcelEx.MsgType.start:
                    // For start, data is the total count used as the bar maximum. For progress,
                    // data is the current count.
                    mProgressMaxValue = (int)data;
                    progressBar.Maximum = mProgressMaxValue;
                    btnStart.Enabled = false;
                    btnCancel.Enabled = false;
                    break;
                case ImportFromExcelEx.MsgType.stop:
                case ImportFromExcelEx.MsgType.complete:
                    // Buttons are re-enabled before Close, or FormClosing would cancel the close.
                    btnStart.Enabled = true;
                    btnCancel.Enabled = true;
                    ZalneNex.PublicFunc.PlayOKSound();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    break;
                case ImportFromExcelEx.MsgType.progress:
                    int dif = (int)data;
                    // Values above the maximum are skipped, since ProgressBar.Value throws outside
                    // its range.
                    if (dif <= progressBar.Maximum)
                    {
                        progressBar.Value = dif;
                    }
                    break;
                case ImportFromExcelEx.MsgType.question:
                    // The importer blocks on this answer, taken from the invalid-rows dialog.
                    fromExcel.AnsweQuestion(frmInvalidData.Show(data as DataTable));
                    break;
                case ImportFromExcelEx.MsgType.errorData:
                    PublicFunc.MsgError(msg);
                    btnStart.Enabled = true;
                    btnCancel.Enabled = true;
                    break;
                default:
                    break;
            }

            // Runs for every message type, so each message text replaces the status line.
            lblStatus.Text = msg;
        }

        private void frmImportPatient_FormClosing(object sender, FormClosingEventArgs e)
        {
            // btnStart is disabled from start until stop, complete or errorData.
            if (!btnStart.Enabled)
                e.Cancel = true;
        }
    }

    #endregion
}
