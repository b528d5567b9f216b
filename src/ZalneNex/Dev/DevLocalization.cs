/*
 * Replaces the captions of the OK, Cancel, Yes and No buttons in DevExpress message boxes with
 * Chinese text and leaves every other string to the base localizer.
 */
using DevExpress.XtraEditors.Controls;

namespace ZalneNex.Dev
{
    /// <summary>
    /// DevExpress 编辑控件的中文界面文字；创建即生效
    /// </summary>
    public class DevLocalization : Localizer
    {
        public DevLocalization()
        {
            // One new DevLocalization() at startup is enough; any Localizer assigned to Active
            // later replaces it.
            Active = this;
        }

        public override string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                case StringId.XtraMessageBoxOkButtonText: return "确定";
                case StringId.XtraMessageBoxCancelButtonText: return "取消";
                case StringId.XtraMessageBoxYesButtonText: return "是";
                case StringId.XtraMessageBoxNoButtonText: return "否";
                // Ids not listed keep their default text.
                default: return base.GetLocalizedString(id);
            }
        }
    }
}
