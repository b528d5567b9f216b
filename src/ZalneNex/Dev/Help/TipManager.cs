/*
 * Shares one lazily created DevExpress tooltip controller among controls: SetTipInfo walks a
 * container's children recursively and attaches the controller to each BaseControl, creating it
 * through Init on first use, and CloseForms hides any hint it is showing.
 */
using System.Windows.Forms;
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
            // AutoPopDelay is read only when Init creates the controller, so change it before the
            // first Init or SetTipInfo call.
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
                m_tipsCtrl.AutoPopDelay = AutoPopDelay;
                m_tipsCtrl.ToolTipType = ToolTipType.SuperTip;
            }
        }

        /// <summary>
        /// 关闭正在显示的提示
        /// </summary>
        static public void CloseForms()
        {
            if (m_tipsCtrl != null)
            {
                // Does nothing before Init, as no controller exists yet.
                m_tipsCtrl.HideHint();
            }
        }

        /// <summary>
        /// 容器（如窗体）内的所有 DevExpress 控件都使用同一提示控制器
        /// </summary>
        static public void SetTipInfo(Control parent)
        {
            foreach (Control ctrl in parent.Controls)
            {
                if (ctrl is BaseControl)
                {
                    SetTipInfo((BaseControl)ctrl);
                }
                // Recursing into every child, not only BaseControl ones, reaches DevExpress
                // controls nested inside plain containers.
                SetTipInfo(ctrl);
            }
        }

        static public void SetTipInfo(BaseControl ctrl)
        {
            TipManager.Init();
            ctrl.ToolTipController = m_tipsCtrl;
        }
    }
}
