/*
 * On load, the form gets a fixed light-blue colour and, when the configured main image exists,
 * that image stretched as background. Clicking the version label calls Main.Instance.帮助教程.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace obriTro
{
    public partial class dlgWelcome : XtraForm
    {
        public dlgWelcome()
        {
            InitializeComponent();
        }

        private void dlgWelcome_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(196, 215, 242);

            //设置背景图片
            Image image = Data.SysCfg.GetAppImage_Main();
            // Without an image, the plain background colour stays.
            if (image != null)
            {
                this.BackgroundImageLayout = ImageLayout.Stretch;
                this.BackgroundImage = image;
            }
        }

        void BtnHelp(object sender, EventArgs e)
        {
            Main.Instance.帮助教程();
        }
    }
}
