using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace ZalneNex.Dev.Help
{
    public class TipManager
    {
        static public int AutoPopDelay { get; set; }

        static private ToolTipController m_tipsCtrl = null;

        static TipManager()
        {
            AutoPopDelay = 60000; //ms
        }

        static public void Init()
        {
            if (m_tipsCtrl == null)
            {
                m_tipsCtrl = new ToolTipController();
                m_tipsCtrl.AllowHtmlText = true;
                m_tipsCtrl.Rounded = true;
                m_tipsCtrl.ShowBeak = true;
                // AutoPopDelay is copied only when the controller is first created, so setting it
                // after the first Init or SetTipInfo call has no effect.
                m_tipsCtrl.AutoPopDelay = AutoPopDelay;
                m_tipsCtrl.ToolTipType = ToolTipType.SuperTip;
            }
        }

        static public void SetTipInfo(BaseControl ctrl)
        {
            // Lazily creates the one shared controller, so every control gets the same tooltip
            // settings.
            TipManager.Init();
            ctrl.ToolTipController = m_tipsCtrl;
        }
    }
}
