using System.Windows.Forms;
using DevExpress.XtraEditors;
using obriTro.Data;

namespace obriTro.POS
{
    /// <summary>
    /// Asks on closing the till whether to back up the data first.
    /// </summary>
    public static class dlgBackupConfirm
    {
        /// <summary>
        /// Yes backs up and then lets the close go on, No closes without a backup, Cancel keeps
        /// the till open.
        /// </summary>
        public static DialogResult DoBackup()
        {
            DialogResult dr = XtraMessageBox.Show("退出前是否备份数据？", "备份", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
                DataMgr.Instance.Backup();
            return dr;
        }
    }
}
