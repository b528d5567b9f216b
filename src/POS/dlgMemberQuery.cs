/*
 * Lets the cashier pick a member: Load reads every member row once, and each search copies the
 * rows whose card, name, short name or phone contain the trimmed text into a fresh table bound to
 * the grid. Show fills the search box before opening, so the first listing already uses the
 * caller's text, then returns the ID that OK or a double-click stored, or 0 on cancel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using obriTro.Data;

namespace obriTro.POS
{
    /// <summary>
    /// Member picker: lists the members whose card, name, short name or phone holds the text.
    /// </summary>
    public class dlgMemberQuery : XtraForm
    {
        private TextEdit txtQuery;
        private SimpleButton btnQuery;
        private GridControl gridMember;
        private GridView viewMember;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private DataTable m_dtMember;
        private long m_nID;

        public dlgMemberQuery()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the ID of the member chosen, 0 when none is.
        /// </summary>
        public static long Show(string strQuery)
        {
            using (dlgMemberQuery dlg = new dlgMemberQuery())
            {
                dlg.txtQuery.Text = strQuery;
                if (dlg.ShowDialog() != DialogResult.OK)
                    return 0;
                return dlg.m_nID;
            }
        }

        private void dlgMemberQuery_Load(object sender, EventArgs e)
        {
            // Read once per dialog, so members changed after it opens only appear the next time it
            // opens.
            m_dtMember = DataMgr.Instance.ExecuteForTable("select ID,卡号,姓名,简拼,电话,积分,账户余额 from 会员管理");
            Query();
        }

        private void Query()
        {
            // An empty box matches every row, since every string contains the empty one; the
            // matching is case-sensitive.
            string text = txtQuery.Text.Trim();
            DataTable dt = m_dtMember.Clone();
            foreach (DataRow row in m_dtMember.Rows)
            {
                if (row["卡号"].ToString().Contains(text) || row["姓名"].ToString().Contains(text)
                    || row["简拼"].ToString().Contains(text) || row["电话"].ToString().Contains(text))
                    dt.ImportRow(row);
            }
            gridMember.DataSource = dt;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            Query();
        }

        private void txtQuery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Handled stops Enter from going on to other handlers; focus then moves to the
                // grid so a row can be chosen.
                e.Handled = true;
                Query();
                gridMember.Focus();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DataRow row = viewMember.GetFocusedDataRow();
            // With no focused row the dialog stays open.
            if (row == null)
                return;
            // The unboxing cast needs the ID column to come back as a 64-bit integer.
            m_nID = (long)row["ID"];
            this.DialogResult = DialogResult.OK;
        }

        private void viewMember_DoubleClick(object sender, EventArgs e)
        {
            btnOk_Click(sender, e);
        }

        private void InitializeComponent()
        {
            this.txtQuery = new TextEdit();
            this.btnQuery = new SimpleButton();
            this.gridMember = new GridControl();
            this.viewMember = new GridView();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridMember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuery.Properties)).BeginInit();
            this.SuspendLayout();
            this.txtQuery.Location = new Point(12, 12);
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.Size = new Size(300, 24);
            this.txtQuery.TabIndex = 0;
            this.txtQuery.KeyDown += new KeyEventHandler(this.txtQuery_KeyDown);
            this.btnQuery.Location = new Point(320, 10);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new Size(80, 28);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.gridMember.Location = new Point(12, 44);
            this.gridMember.MainView = this.viewMember;
            this.gridMember.Name = "gridMember";
            this.gridMember.Size = new Size(560, 300);
            this.gridMember.TabIndex = 2;
            this.gridMember.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.viewMember });
            this.viewMember.GridControl = this.gridMember;
            this.viewMember.Name = "viewMember";
            this.viewMember.OptionsBehavior.Editable = false;
            this.viewMember.OptionsView.ShowGroupPanel = false;
            this.viewMember.DoubleClick += new EventHandler(this.viewMember_DoubleClick);
            this.btnOk.Location = new Point(400, 354);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(80, 28);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(492, 354);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(584, 394);
            this.Controls.Add(this.txtQuery);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.gridMember);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgMemberQuery";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "会员查询";
            this.Load += new EventHandler(this.dlgMemberQuery_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridMember)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMember)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuery.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
