/*
 * Fills a list with every HelpType value when the window is built, and opens the selected topic
 * through HelpManager. A double-click on the list and a click on the 打开 button share one handler.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalneNex.Utility;

namespace obriTro.Forms
{
    /// <summary>
    /// 帮助教程: lists the help topics and opens the chosen one through HelpManager.
    /// </summary>
    public class dlgHelpTutorial : XtraForm
    {
        private ListBox lstTopics;
        private Button btnOpen;

        public dlgHelpTutorial()
        {
            this.lstTopics = new ListBox();
            this.btnOpen = new Button();
            this.SuspendLayout();
            this.lstTopics.Dock = DockStyle.Fill;
            this.lstTopics.Name = "lstTopics";
            // Enum.GetValues returns the members sorted by value, so the list follows the enum's
            // numbering, and each new HelpType member adds a topic.
            foreach (HelpType htType in Enum.GetValues(typeof(HelpType)))
                this.lstTopics.Items.Add(htType);
            this.lstTopics.DoubleClick += new EventHandler(this.btnOpen_Click);
            this.btnOpen.Dock = DockStyle.Bottom;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Text = "打开";
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            this.ClientSize = new System.Drawing.Size(360, 480);
            this.Controls.Add(this.lstTopics);
            this.Controls.Add(this.btnOpen);
            this.Name = "dlgHelpTutorial";
            this.Text = "帮助教程";
            this.ResumeLayout(false);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Nothing happens when no item is selected, for example on a double-click over empty
            // space. The cast back works because the items are the boxed HelpType values
            // themselves.
            if (this.lstTopics.SelectedItem != null)
                HelpManager.Instance.ShowHelp(this, (HelpType)this.lstTopics.SelectedItem);
        }
    }
}
