/*
 * Builds the member discount grid with one column per GridCol name, captioned by position. Only
 * TypeDiscount and UseMemberPrice can be edited, the latter as a check box. frmOk and frmCancel
 * handle the buttons.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace obriTro.Member
{
    // InitializeComponent of the member discount setup as dlgMemberDiscountSetup.Setup.cs uses it.
    public partial class dlgMemberDiscountSetup
    {
        private GridControl gridControl1;
        private GridView gridView1;
        private ComboBoxEdit ceType;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gridView1 = new GridView();
            gridControl1 = new GridControl { Dock = DockStyle.Fill, MainView = gridView1 };
            gridView1.GridControl = gridControl1;
            gridView1.OptionsView.ShowGroupPanel = false;
            string[] fields = Enum.GetNames(typeof(GridCol));
            string[] captions = { "会员等级", "折扣", "可改折扣", "价格折扣", "可改价格折扣", "使用会员价" };
            RepositoryItemCheckEdit check = new RepositoryItemCheckEdit();
            gridControl1.RepositoryItems.Add(check);
            for (int i = 0; i < fields.Length; i++)
            {
                GridColumn col = new GridColumn { FieldName = fields[i], Caption = captions[i], Visible = true, VisibleIndex = i };
                col.OptionsColumn.AllowEdit = fields[i] == GridCol.TypeDiscount.ToString() || fields[i] == GridCol.UseMemberPrice.ToString();
                if (fields[i] == GridCol.UseMemberPrice.ToString())
                    col.ColumnEdit = check;
                gridView1.Columns.Add(col);
            }
            gridView1.CellValueChanged += gridView1_CellValueChanged;

            PanelControl bottom = new PanelControl { Dock = DockStyle.Bottom, Height = 40 };
            ceType = new ComboBoxEdit();
            SimpleButton btnOK = new SimpleButton { Text = "确定(&O)" }, btnCancel = new SimpleButton { Text = "取消(&C)" };
            bottom.Controls.Add(new LabelControl { Text = "会员折扣", Location = new System.Drawing.Point(10, 13) });
            ceType.SetBounds(70, 10, 120, 22);
            btnOK.SetBounds(300, 8, 75, 24);
            btnCancel.SetBounds(385, 8, 75, 24);
            bottom.Controls.AddRange(new Control[] { ceType, btnOK, btnCancel });
            btnOK.Click += (s, e) => frmOk();
            btnCancel.Click += (s, e) => frmCancel();

            ClientSize = new System.Drawing.Size(480, 300);
            Controls.Add(gridControl1);
            Controls.Add(bottom);
            StartPosition = FormStartPosition.CenterParent;
            Name = "dlgMemberDiscountSetup";
            Text = "会员折扣设置";
            Load += dlgMemberDiscountSetup_Load;
        }
    }
}
