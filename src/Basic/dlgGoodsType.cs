/*
 * Renames a goods category. Names load into a list, and picking one copies it into the text box
 * and records it as the old name. Save sets IsEdit, calls the inherited Exec, then reloads or
 * shows an error.
 */
using System.Data.SQLite;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Designer;
using DevExpress.XtraPrintingLinks;
using obriTro.Temp;
using ZalneNex;
using System.Data.SqlClient;//数据库级的连接用此命名空间
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Paint;
using DevExpress.XtraEditors.Drawing;
using DevExpress.Data.Filtering;

namespace obriTro.Basic
{
    /// <summary>
    /// 商品类型
    /// </summary>
    public partial class dlgGoodsType : dlgBaseAddEdit
    {
        /// <summary>
        /// Category selected before editing; empty means no selection, which makes Save do nothing.
        /// </summary>
        private string m_strOldType = "";

        public dlgGoodsType()
        {
            InitializeComponent();
        }

        private void dlgGoodsType_Load(object sender, System.EventArgs e)
        {
            LoadTypes();
        }

        private void LoadTypes()
        {
            // Cleared first so reloading after a save does not duplicate entries.
            lstType.Items.Clear();
            System.Data.DataTable dt = obriTro.Data.DataCRUD.GetGoodsTypeInfo();
            // A null table leaves the list empty.
            if (dt == null)
                return;
            // Only the first column of each row is listed.
            foreach (System.Data.DataRow dr in dt.Rows)
                lstType.Items.Add(dr[0].ToString());
        }

        private void lstType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A null selection resets the old name to empty.
            m_strOldType = lstType.SelectedItem == null ? "" : lstType.SelectedItem.ToString();
            txtType.Text = m_strOldType;
        }

        protected override bool Edit()
        {
            // The new name is trimmed, so " Food " is saved as "Food".
            return obriTro.Data.DataCRUD.SaveGoodsType(m_strOldType, txtType.Text.Trim());
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Needs both a selected category and a non-blank new name.
            if (m_strOldType == "" || txtType.Text.Trim() == "")
                return;
            IsEdit = true;
            if (!Exec())
            {
                ZalneNex.Dev.PublicFunc.MsgError("类别修改失败");
                return;
            }
            // Reloads so the list shows the renamed category.
            LoadTypes();
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
