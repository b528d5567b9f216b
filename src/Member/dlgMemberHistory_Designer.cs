/*
 * Holds the control fields of a dialog form, plus its disposal. The fields include filter inputs
 * (a type combo, a begin and end date, a key text box, check boxes and a member combo), action
 * buttons, a right-click menu and a grid view with its columns. The class is partial, so these
 * fields are shared with other parts of the same class. The form also implements the refresh,
 * print and export interfaces named in its declaration.
 */
using ZalneNex.Interface;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
namespace obriTro.Member
{
	public partial class dlgMemberHistory : XtraForm, IRefresh, IPrint, IExport
	{
		/// <summary>
		/// Container for components registered with the form; the Dispose override below releases
		/// it, and it may be null.
		/// </summary>
		private IContainer components;
		private GroupControl groupControl2;
		private ComboBoxEdit cbType;
		private DateEdit dateEditBegin;
		private DateEdit dateEditEnd;
		private LabelControl labelControl5;
		private LabelControl labelControl6;
		private TextEdit txtKey;
		private LabelControl labelControl9;
		private SimpleButton btnRefresh;
		private SimpleButton btnPreview;
		private SimpleButton btnPrint;
		private SimpleButton btnPrintSetup;
		private SimpleButton SimpleButton1;
		private SimpleButton btnCopyToExcel;
		private SimpleButton btnClose;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem menuFirst;
		private ToolStripMenuItem menuPrev;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem menuNext;
		private ToolStripMenuItem menuLast;
		private ToolStripMenuItem menuRefresh;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripMenuItem menuPrint;
		private ToolStripMenuItem menuPreview;
		private ToolStripSeparator toolStripMenuItem3;
		private ToolStripMenuItem menuClose;
		private GridView grdLogView;
		private GridColumn clmIndex;
		private GridColumn clmOperator;
		private GridColumn clmTime;
		private GridColumn clmWork;
		private GridColumn clmData;
		private GridColumn clmComments;
		private GridColumn clmModules;
		private GridControl grdLog;
		private GridColumn colInOutStock;
		private CheckEdit cbSelTimeLine;
		private CheckEdit cbKey;
		private GridColumn colMemberNo;
		private GridColumn colSaleValues;
		private GridColumn colGetValues;
		private GridColumn gridColumn5;
		private ComboBoxEdit cbMember;
		private LabelControl labelControl3;
		private TextEdit txtMemberNo;
		private TextEdit txtConnector;
		private LabelControl txtRefuseValues;
		private LabelControl txtNeedValue;
		private GridColumn colItemValues;
		private GridColumn colSaleDate;
		private GridColumn colMobile;
		private GridColumn colPurchDetID;
		private ToolStripMenuItem menuExp2Excel;
		private GridColumn colLb;
		private GridColumn colGoodsName;
		private GridColumn colSpec;
		private GridColumn colUnit;
		private GridColumn colQty;
		private GridColumn colPrice;
		private GridColumn colRemark;
		private bool bLoaded;
		/// <summary>
		/// Managed parts are released only when disposing is true, meaning an explicit Dispose call
		/// rather than finalization; base.Dispose runs in both cases, after the container, so the
		/// form itself is freed last.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The null check stops a NullReferenceException when the container was never created.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
