using DevExpress.XtraEditors;
namespace obriTro.Basic {
    public partial class dlgSettlement : obriTro.Temp.dlgBaseAddEdit {
        private System.ComponentModel.IContainer components = null;
        private TextEdit textEdit1;
        private LabelControl labelControl1;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;
        private GroupControl groupControl1;
        private TextEdit textEdit2;
        private LabelControl labelControl2;
        private TextEdit textEdit3;
        private LabelControl labelControl3;
        private GroupControl groupControl2;
        private TextEdit textEdit4;
        private LabelControl labelControl4;
        private TextEdit textEdit5;
        private LabelControl labelControl5;
        private TextEdit textEdit6;
        private LabelControl labelControl6;
        private TextEdit textEdit7;
        private LabelControl labelControl7;
        private GroupControl groupControl3;
        private TextEdit textEdit8;
        private LabelControl labelControl8;
        private TextEdit textEdit9;
        private LabelControl labelControl9;
        private TextEdit textEdit10;
        private LabelControl labelControl10;
        private TextEdit textEdit11;
        private LabelControl labelControl11;
        private GroupControl groupControl4;
        private TextEdit textEdit12;
        private TextEdit textEdit13;
        private LabelControl labelControl12;
        private LabelControl labelControl13;
        private TextEdit textEdit14;
        private LabelControl labelControl14;
        private TextEdit textEdit15;
        private LabelControl labelControl15;
        private TextEdit textEdit16;
        private LabelControl labelControl16;
        private TextEdit textEdit17;
        private LabelControl labelControl17;
        private MemoEdit memoEdit1;
        private DateEdit dateEdit1;
        private DateEdit dateEdit2;
        private LabelControl labelControl18;
        private LabelControl labelControl19;
        private LabelControl labelControl20;
        private LabelControl labelControl21;
        private SimpleButton simpleButton3;
        private SimpleButton simpleButton4;
        private SimpleButton simpleButton5;
        private SimpleButton simpleButton6;
        private LabelControl labelControl22;
        private TextEdit textEdit18;
        private LabelControl labelControl23;
        private TextEdit textEdit19;
        private LabelControl labelControl24;
        private obriTro.Data.Model.SettlementInfo settlementInfo;
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
