/*
 * Declares the fields of a DevExpress dialog form: two grids with their views and columns, a split
 * container with group and panel controls, editors, check boxes, two buttons and a context menu,
 * plus two bool flags. Dispose releases the shared components container before handing off to the
 * base form's disposal.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using ZalneNex;
namespace obriTro.Member
{
    public partial class dlgMemberDiscountSetup : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds the container that tracks the form's disposable components; it starts null, so
        /// Dispose must check it before use.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// When disposing is false, only the base form runs, and the container is left alone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both conditions are needed: a null container would throw if called, and managed
            // objects should be released only on the disposing path.
            if ((disposing && (components != null)))
            {
                components.Dispose();
            }
            // Runs after the container is released, so the form's own resources are freed last,
            // whichever branch was taken.
            base.Dispose(disposing);
        }

        /// <summary>
        /// With no access modifier, this grid field is private by C# default, like the fields
        /// marked private around it.
        /// </summary>
        DevExpress.XtraGrid.GridControl memberCardGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView memberCardGridView;
        private GridColumn col_memberName;
        private GridColumn col_cardNo;
        private GridColumn col_mobile;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 刷新ToolStripMenuItem;
        private ToolStripMenuItem 关闭ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private DevExpress.XtraEditors.SplitContainerControl ssc;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.PanelControl xPanel3;
        private DevExpress.XtraEditors.PanelControl xPanel2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.PanelControl xPanel4;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.PanelControl xPanel5;
        private DevExpress.XtraEditors.PanelControl xPanel6;
        private DevExpress.XtraEditors.CalcEdit discountEdit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit nameEdit;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit unLimitCheck;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.CheckEdit hasMinCheck;
        private DevExpress.XtraEditors.SimpleButton sbAdd;
        private DevExpress.XtraEditors.SimpleButton sbDel;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private GridColumn col_discount;
        private DevExpress.XtraEditors.TextEdit typeEdit;
        /// <summary>
        /// This second grid and its view keep their own columns, separate from the member card grid
        /// above.
        /// </summary>
        private DevExpress.XtraGrid.GridControl tmpGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView tmpGridView;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit variableTypeEdit;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit configVariableTypeEdit;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private GridColumn col_cataNameTypeName;
        private GridColumn col_consumeAmount;
        private DevExpress.XtraEditors.CheckEdit unHasMinCheck;
        private DevExpress.XtraEditors.CheckEdit unDiscountCheck;
        private DevExpress.XtraEditors.PanelControl xPanel1;
        /// <summary>
        /// Both flags are ordinary bool fields, so they start false for each new form instance
        /// until set.
        /// </summary>
        private bool isLoaded;
        private bool isChanged;
    }
}
