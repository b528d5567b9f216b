namespace obriTro.Member {
  public partial class dlgMemberConsumeDetail : DevExpress.XtraEditors.XtraForm, ZalneNex.Interface.IRefresh, ZalneNex.Interface.IPrint, ZalneNex.Interface.IExport {
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraGrid.GridControl ctlPartner;
    private DevExpress.XtraGrid.Views.Grid.GridView viewPartner;
    private DevExpress.XtraGrid.Columns.GridColumn colSale_UID;
    private DevExpress.XtraGrid.Columns.GridColumn colSale_Date;
    private DevExpress.XtraGrid.Columns.GridColumn colName;
    private DevExpress.XtraGrid.Columns.GridColumn colReceivable_Money;
    private DevExpress.XtraGrid.Columns.GridColumn colDiscount_Money;
    private DevExpress.XtraGrid.Columns.GridColumn colRemark;
    private DevExpress.XtraEditors.GroupControl grpFilter;
    private DevExpress.XtraGrid.Columns.GridColumn colMemberCard;
    private DevExpress.XtraGrid.Columns.GridColumn colMemberName;
    private DevExpress.XtraEditors.SimpleButton btnFilter;
    private DevExpress.XtraEditors.ComboBoxEdit cboMember;
    private DevExpress.XtraEditors.DateEdit dtpBillDate2;
    private DevExpress.XtraEditors.DateEdit dtpBillDate1;
    private DevExpress.XtraEditors.LabelControl Label2;
    private DevExpress.XtraEditors.LabelControl Label35;
    private DevExpress.XtraEditors.SimpleButton btnExit;
    private DevExpress.XtraGrid.Columns.GridColumn colConsumeType;
    private DevExpress.XtraGrid.Columns.GridColumn colStatus;
    private DevExpress.XtraGrid.Columns.GridColumn colBnf;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem itmCopy;
    private System.Windows.Forms.ToolStripMenuItem itmCopyWithTitle;
    private System.Windows.Forms.ToolStripSeparator ToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem itmView;
    private System.Windows.Forms.ToolStripMenuItem itmPrintPreview;
    private System.Windows.Forms.ToolStripSeparator ToolStripMenuItem2;
    private System.Windows.Forms.ToolStripMenuItem itmPrint;
    private DevExpress.XtraEditors.SimpleButton btnRefresh;
    private DevExpress.XtraEditors.SimpleButton btnExport;
    private DevExpress.XtraEditors.TextEdit txtReceiveMoney2;
    private DevExpress.XtraEditors.LabelControl Label42;
    private DevExpress.XtraEditors.CheckEdit chkReceiveMoney;
    private DevExpress.XtraEditors.CheckEdit chkFinish;
    private DevExpress.XtraEditors.ComboBoxEdit cboUseState;
    private DevExpress.XtraEditors.LabelControl Label1;
    private DevExpress.XtraEditors.TextEdit txtReceiveMoney1;
    private DevExpress.XtraEditors.TextEdit txtSaleMoney2;
    private DevExpress.XtraEditors.LabelControl Label44;
    private DevExpress.XtraEditors.LabelControl Label41;
    private DevExpress.XtraGrid.Columns.GridColumn colCZJE;
    private DevExpress.XtraGrid.Columns.GridColumn colOper_Name;
    private System.Windows.Forms.ToolStripMenuItem itmPrintSetup;
    private DevExpress.XtraGrid.Columns.GridColumn colConsume_UID;
    private bool mLoading;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override void Dispose(bool disposing) {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }
  }
}
