using obriTro.Data.Model;

namespace obriTro.POS
{
    /// <summary>
    /// Member panel of the return dialog: shows the chosen member and is hidden while none is
    /// chosen (the dialog saves a return only while it is visible).
    /// </summary>
    public class MemberInfoLabel : DevExpress.XtraEditors.LabelControl
    {
        public MemberInfoLabel()
        {
            Visible = false;
        }

        public void ShowMemberInfo(MemberInfo info)
        {
            Text = string.Format("{0} {1}  {2:F2}  {3:F2}", info.卡号, info.姓名, info.积分, info.账户余额);
            Visible = true;
        }

        public void CleanContext()
        {
            Text = "";
            Visible = false;
        }
    }
}
