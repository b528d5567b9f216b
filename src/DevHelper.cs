using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using obriTro.Data;
using obriTro.Data.Model;
using ZalneNex.Dev;
using ZalneNex.Utility;

namespace obriTro
{
    public static class DevHelper
    {
        public static string AppCaption
        {
            get { return SysCfg.AppCaptionVersionNo; }
        }

        /// <summary>
        /// Shows the help tip for the topic while "show help next time" is set.
        /// </summary>
        public static void ShowWelcome(UserInfo user, Main frm, HelpType htType)
        {
            if (SysCfg.m_bShowHelpNextTime)
                new Forms.dlgHelpTip(user.姓名, htType).Show(frm);
        }

        public static void InitDateTimeEdit(DateEdit edit) { DevDateEdit.InitDateTime(edit); }
        public static void InitGridView(GridView view) { DevFunc.InitGrid(view); }
        public static string GetDateRange(DateEdit editBegin, DateEdit editEnd) { return DevDateEdit.FormatBetweenDate(editBegin, editEnd); }

        /// <summary>
        /// Pick-only combo box: the text cannot be typed.
        /// </summary>
        public static void InitComboBox(ComboBoxEdit combo) { combo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor; }
        public static void SetComboStyle(ComboBoxEdit combo) { InitComboBox(combo); }
    }
}
