using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using obriTro.Data;
using obriTro.Properties;

namespace obriTro.Forms
{
    internal class dlgAbout : XtraForm
    {
        private IContainer components;
        private SimpleButton btOK;
        private LabelControl labelLink1;
        private HyperLinkEdit hyperLinkEdit1;
        private LabelControl labelLink2;
        private HyperLinkEdit hyperLinkEdit2;
        private LabelControl labelDescription;
        private LabelControl labelLink3;
        private HyperLinkEdit hyperLinkEdit3;
        private LabelControl labelProductName;
        private LabelControl labelVersion;
        private LabelControl labelCompanyName;
        private LabelControl labelCopyright;
        private PictureEdit pictureEdit1;
        private LabelControl labelSeparator;

        public dlgAbout()
        {
            // Must run first: every control field is null until InitializeComponent creates it, so
            // the label assignments below would throw a NullReferenceException without it.
            this.InitializeComponent();
            this.Text = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(235514), SysCfg.AppCaptionVersionNo);
            this.labelProductName.Text = SysCfg.AppCaptionVersionNo;
            // The version shown comes from SysCfg.AssemblyVersion, not from this class's
            // AssemblyVersion property.
            this.labelVersion.Text = string.Format(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(235530), SysCfg.AssemblyVersion);
            // Both values come from assembly attributes, so either label is left blank when its
            // attribute is missing.
            this.labelCopyright.Text = this.AssemblyCopyright;
            this.labelCompanyName.Text = this.AssemblyCompany;
            this.labelDescription.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(235546);
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check keeps this branch
            // from throwing; disposing is false when called from a finalizer, where managed
            // objects must not be touched.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The BeginInit/EndInit pairs and SuspendLayout/ResumeLayout batch the property changes so
        /// layout runs once at the end; several Text values set here are replaced by the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btOK = new SimpleButton();
            this.labelLink1 = new LabelControl();
            this.hyperLinkEdit1 = new HyperLinkEdit();
            this.labelLink2 = new LabelControl();
            this.hyperLinkEdit2 = new HyperLinkEdit();
            this.labelDescription = new LabelControl();
            this.labelLink3 = new LabelControl();
            this.hyperLinkEdit3 = new HyperLinkEdit();
            this.labelProductName = new LabelControl();
            this.labelVersion = new LabelControl();
            this.labelCompanyName = new LabelControl();
            this.labelCopyright = new LabelControl();
            this.pictureEdit1 = new PictureEdit();
            this.labelSeparator = new LabelControl();
            ((ISupportInitialize)this.hyperLinkEdit1.Properties).BeginInit();
            ((ISupportInitialize)this.hyperLinkEdit2.Properties).BeginInit();
            ((ISupportInitialize)this.hyperLinkEdit3.Properties).BeginInit();
            ((ISupportInitialize)this.pictureEdit1.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // btOK
            // 
            this.btOK.DialogResult = DialogResult.OK;
            this.btOK.Location = new Point(210, 287);
            this.btOK.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(234534);
            this.btOK.Size = new Size(75, 23);
            this.btOK.TabIndex = 26;
            this.btOK.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(234554);
            // 
            // labelLink1
            // 
            this.labelLink1.Location = new Point(56, 122);
            this.labelLink1.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(234570);
            this.labelLink1.Size = new Size(36, 14);
            this.labelLink1.TabIndex = 27;
            this.labelLink1.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(234600);
            // 
            // hyperLinkEdit1
            // 
            this.hyperLinkEdit1.EditValue = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(234610);
            this.hyperLinkEdit1.Location = new Point(98, 119);
            this.hyperLinkEdit1.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(234664);
            this.hyperLinkEdit1.Properties.Appearance.BackColor = Color.Transparent;
            this.hyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkEdit1.Properties.BorderStyle = BorderStyles.NoBorder;
            this.hyperLinkEdit1.Properties.Caption = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(234696);
            this.hyperLinkEdit1.Size = new Size(187, 19);
            this.hyperLinkEdit1.TabIndex = 28;
            this.hyperLinkEdit1.OpenLink += new OpenLinkEventHandler(this.hyperLinkEdit1_OpenLink);
            // 
            // labelLink2
            // 
            this.labelLink2.Location = new Point(56, 145);
            this.labelLink2.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(234750);
            this.labelLink2.Size = new Size(39, 14);
            this.labelLink2.TabIndex = 27;
            this.labelLink2.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(234780);
            // 
            // hyperLinkEdit2
            // 
            this.hyperLinkEdit2.EditValue = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(234796);
            this.hyperLinkEdit2.Location = new Point(98, 141);
            this.hyperLinkEdit2.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(234844);
            this.hyperLinkEdit2.Properties.Appearance.BackColor = Color.Transparent;
            this.hyperLinkEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkEdit2.Properties.BorderStyle = BorderStyles.NoBorder;
            this.hyperLinkEdit2.Properties.Caption = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(234876);
            this.hyperLinkEdit2.Size = new Size(187, 19);
            this.hyperLinkEdit2.TabIndex = 28;
            // 
            // labelDescription
            // 
            this.labelDescription.AllowHtmlString = true;
            this.labelDescription.Appearance.Options.UseTextOptions = true;
            this.labelDescription.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            this.labelDescription.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelDescription.Location = new Point(56, 194);
            this.labelDescription.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(234924);
            this.labelDescription.Size = new Size(229, 81);
            this.labelDescription.TabIndex = 27;
            this.labelDescription.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(234960);
            this.labelDescription.Click += new EventHandler(this.labelDescription_Click);
            // 
            // labelLink3
            // 
            this.labelLink3.Location = new Point(56, 171);
            this.labelLink3.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(234998);
            this.labelLink3.Size = new Size(30, 14);
            this.labelLink3.TabIndex = 27;
            this.labelLink3.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(235028);
            // 
            // hyperLinkEdit3
            // 
            this.hyperLinkEdit3.EditValue = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(235038);
            this.hyperLinkEdit3.Location = new Point(98, 167);
            this.hyperLinkEdit3.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(235160);
            this.hyperLinkEdit3.Properties.Appearance.BackColor = Color.Transparent;
            this.hyperLinkEdit3.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkEdit3.Properties.BorderStyle = BorderStyles.NoBorder;
            this.hyperLinkEdit3.Properties.Caption = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(235192);
            this.hyperLinkEdit3.Size = new Size(187, 19);
            this.hyperLinkEdit3.TabIndex = 28;
            // 
            // labelProductName
            // 
            this.labelProductName.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelProductName.Location = new Point(56, 12);
            this.labelProductName.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(235216);
            this.labelProductName.Size = new Size(236, 21);
            this.labelProductName.TabIndex = 29;
            this.labelProductName.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(235254);
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelVersion.Location = new Point(56, 39);
            this.labelVersion.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(235266);
            this.labelVersion.Size = new Size(236, 21);
            this.labelVersion.TabIndex = 29;
            this.labelVersion.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(235294);
            // 
            // labelCompanyName
            // 
            this.labelCompanyName.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelCompanyName.Location = new Point(56, 66);
            this.labelCompanyName.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(235302);
            this.labelCompanyName.Size = new Size(236, 21);
            this.labelCompanyName.TabIndex = 29;
            this.labelCompanyName.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(235338);
            // 
            // labelCopyright
            // 
            this.labelCopyright.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelCopyright.Location = new Point(56, 93);
            this.labelCopyright.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(235350);
            this.labelCopyright.Size = new Size(236, 21);
            this.labelCopyright.TabIndex = 29;
            this.labelCopyright.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(235382);
            this.labelCopyright.Click += new EventHandler(this.labelCopyright_Click);
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = Resources.account_32;
            this.pictureEdit1.Location = new Point(13, 10);
            this.pictureEdit1.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(235404);
            this.pictureEdit1.Properties.Appearance.BackColor = Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = BorderStyles.NoBorder;
            this.pictureEdit1.Properties.LookAndFeel.SkinName = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(235432);
            this.pictureEdit1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pictureEdit1.Size = new Size(37, 36);
            this.pictureEdit1.TabIndex = 30;
            // 
            // labelSeparator
            // 
            this.labelSeparator.Appearance.BackColor = Color.Silver;
            this.labelSeparator.Appearance.Options.UseBackColor = true;
            this.labelSeparator.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelSeparator.Location = new Point(13, 281);
            this.labelSeparator.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(235444);
            this.labelSeparator.Size = new Size(272, 2);
            this.labelSeparator.TabIndex = 29;
            // 
            // dlgAbout
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(296, 320);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.labelCompanyName);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelSeparator);
            this.Controls.Add(this.labelProductName);
            this.Controls.Add(this.hyperLinkEdit3);
            this.Controls.Add(this.hyperLinkEdit2);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.labelLink3);
            this.Controls.Add(this.labelLink2);
            this.Controls.Add(this.hyperLinkEdit1);
            this.Controls.Add(this.labelLink1);
            this.Controls.Add(this.btOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(235474);
            this.Padding = new Padding(10, 9, 10, 9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(235494);
            ((ISupportInitialize)this.hyperLinkEdit1.Properties).EndInit();
            ((ISupportInitialize)this.hyperLinkEdit2.Properties).EndInit();
            ((ISupportInitialize)this.hyperLinkEdit3.Properties).EndInit();
            ((ISupportInitialize)this.pictureEdit1.Properties).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public string AssemblyTitle
        {
            get
            {
                // Inherited attributes are ignored (false) and only the first match is used.
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    // An empty title counts as missing; CodeBase is a URI, and
                    // GetFileNameWithoutExtension keeps only its last segment without the
                    // extension, e.g. ".../App.exe" gives "App".
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public string AssemblyDescription
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        public string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public string AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public string AssemblyCompany
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }

        private void hyperLinkEdit_Click(object sender, EventArgs e)
        {
        }

        private void labelDescription_Click(object sender, EventArgs e)
        {
        }

        private void labelCopyright_Click(object sender, EventArgs e)
        {
        }

        private void hyperLinkEdit1_OpenLink(object sender, OpenLinkEventArgs e)
        {
        }
    }
}
