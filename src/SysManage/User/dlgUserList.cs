/*
 * User-management window. The left grid lists users from DataCRUD.GetUser, and moving focus
 * reloads the right grid with that user's permission table. Add and Edit open dlgUser and reload
 * on OK, and Delete asks first. Save Permissions writes the edited permission grid back for the
 * focused user.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using obriTro.Data;
using obriTro.Data.Model;
using ZalneNex.Dev;

namespace obriTro.SysManage.User
{
    /// <summary>
    /// 用户管理：用户列表，添加、编辑（dlgUser）、删除用户，设置权限
    /// </summary>
    public class dlgUserList : XtraForm
    {
        private PanelControl panelTop;
        private SimpleButton btnAdd;
        private SimpleButton btnEdit;
        private SimpleButton btnDelete;
        private SimpleButton btnPower;
        private GridControl gridUser;
        private GridView viewUser;
        private GridControl gridPower;
        private GridView viewPower;

        public dlgUserList()
        {
            // InitializeComponent must run first, since RefreshData binds gridUser and gridPower,
            // which it creates.
            InitializeComponent();
            RefreshData();
        }

        private void RefreshData()
        {
            gridUser.DataSource = DataCRUD.GetUser();
            ShowPower();
        }

        private long FocusedUserID()
        {
            DataRow dr = viewUser.GetFocusedDataRow();
            // 0 means no focused row, and every caller treats an ID of 0 or less as nothing
            // selected.
            return dr == null ? 0 : Convert.ToInt64(dr["ID"]);
        }

        private void ShowPower()
        {
            long nID = FocusedUserID();
            UserInfo info = nID > 0 ? DataCRUD.GetUserInfo(nID, "") : null;
            gridPower.DataSource = info == null ? null : new PowerManage(info.权限).GetPowerTable();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (dlgUser.Show(0) == DialogResult.OK)
                RefreshData();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            long nID = FocusedUserID();
            if (nID > 0 && dlgUser.Show(nID) == DialogResult.OK)
                RefreshData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            long nID = FocusedUserID();
            if (nID <= 0 || !PublicFunc.MsgQuestion("确定删除该用户吗？"))
                return;
            if (!DataCRUD.DeleteUser(nID))
                PublicFunc.MsgError("删除失败");
            // The list is reloaded after a failed delete too.
            RefreshData();
        }

        private void btnPower_Click(object sender, EventArgs e)
        {
            long nID = FocusedUserID();
            DataTable dt = gridPower.DataSource as DataTable;
            if (nID <= 0 || dt == null)
                return;
            // Turns the edited grid table back into a permission config. The saved UserInfo
            // carries only the ID and 权限, and a result above 0 counts as saved.
            PowerManage pm = new PowerManage();
            pm.SetPowerTable(dt);
            UserInfo info = new UserInfo { ID = nID, 权限 = pm.GetPowerConfig() };
            if (DataCRUD.SaveUserPower(info) > 0)
                PublicFunc.MsgSuccess("权限已保存");
            else
                PublicFunc.MsgError("保存失败");
        }

        /// <summary>
        /// panelTop is added last, so it docks first across the full width; gridUser then takes the
        /// left 320 pixels and gridPower fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            panelTop = new PanelControl { Dock = DockStyle.Top, Height = 40 };
            btnAdd = new SimpleButton { Text = "添加用户", Location = new System.Drawing.Point(8, 8), Size = new System.Drawing.Size(80, 25) };
            btnEdit = new SimpleButton { Text = "编辑用户", Location = new System.Drawing.Point(94, 8), Size = new System.Drawing.Size(80, 25) };
            btnDelete = new SimpleButton { Text = "删除用户", Location = new System.Drawing.Point(180, 8), Size = new System.Drawing.Size(80, 25) };
            btnPower = new SimpleButton { Text = "保存权限", Location = new System.Drawing.Point(266, 8), Size = new System.Drawing.Size(80, 25) };
            btnAdd.Click += btnAdd_Click;
            btnEdit.Click += btnEdit_Click;
            btnDelete.Click += btnDelete_Click;
            btnPower.Click += btnPower_Click;
            panelTop.Controls.AddRange(new Control[] { btnAdd, btnEdit, btnDelete, btnPower });
            gridUser = new GridControl { Dock = DockStyle.Left, Width = 320 };
            viewUser = new GridView(gridUser);
            gridUser.MainView = viewUser;
            viewUser.OptionsBehavior.Editable = false;
            viewUser.FocusedRowChanged += (s, e) => ShowPower();
            gridPower = new GridControl { Dock = DockStyle.Fill };
            viewPower = new GridView(gridPower);
            gridPower.MainView = viewPower;
            Controls.Add(gridPower);
            Controls.Add(gridUser);
            Controls.Add(panelTop);
            ClientSize = new System.Drawing.Size(760, 480);
            Text = "用户管理";
        }
    }
}
