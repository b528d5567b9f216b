/*
 * Shows a borderless modal dialog while a key check fails and closes it once the check passes.
 * DoDogMonitor runs on each window message: on a device-node change it calls DogCommon.MonitorKey
 * and posts WM_MSG_MONITOR back to the same window with wParam 1 or 0. Handling that posted
 * message either closes an open DlgMonitor (1) or opens one over a non-dialog window (0). The
 * static m_bIsShown flag, set on Load and cleared on a permitted close, keeps a second dialog from
 * opening.
 */
namespace ZalneNex.Reg
{
    using ZalneNex.DlForm;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    public class DlgMonitor : XtraForm
    {
        public const int WM_DEVICECHANGE = 0x0219;
        public const int DBT_DEVICEARRIVAL = 0x8000;
        public const int DBT_CONFIGCHANGECANCELED = 0x0019;
        public const int DBT_CONFIGCHANGED = 0x0018;
        public const int DBT_CUSTOMEVENT = 0x8006;
        public const int DBT_DEVICEQUERYREMOVE = 0x8001;
        public const int DBT_DEVICEQUERYREMOVEFAILED = 0x8002;
        public const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        public const int DBT_DEVICEREMOVEPENDING = 0x8003;
        public const int DBT_DEVICETYPESPECIFIC = 0x8005;
        public const int DBT_DEVNODES_CHANGED = 7;
        public const int DBT_QUERYCHANGECONFIG = 0x0017;
        public const int DBT_USERDEFINED = 0xFFFF;
        /// <summary>
        /// Must be true before Close is called, otherwise DlgMonitor_FormClosing cancels a
        /// user-initiated close.
        /// </summary>
        public bool m_bAllowClose;
        /// <summary>
        /// Static, so one flag is shared by every window that runs DoDogMonitor.
        /// </summary>
        public static bool m_bIsShown;
        /// <summary>
        /// Falls in the WM_USER range, so it cannot clash with system message numbers.
        /// </summary>
        public const int WM_MSG_MONITOR = 0x0500;
        private IContainer components;
        private Label labelControl1;
        private GroupControl groupControl1;
        private LabelControl label2;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DlgMonitor()
        {
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DlgMonitor_Load(object sender, EventArgs e)
        {
            this.FormClosing += new FormClosingEventHandler(this.DlgMonitor_FormClosing);
            this.groupControl1.Text = string.Format("{0}", obriTro.Data.SysCfg.AppCaptionVersionNo);
            FormDrag.AddForm(this, new Point(0, 0));
            // The group control is docked to fill the form, so its mouse events are re-raised as
            // the form's own to reach form-level mouse handlers.
            this.groupControl1.MouseDown += new MouseEventHandler(this.DlgMonitor_MouseDown);
            this.groupControl1.MouseMove += new MouseEventHandler(this.DlgMonitor_MouseMove);
            m_bIsShown = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DlgMonitor_MouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DlgMonitor_MouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMove(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DlgMonitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user-initiated closes are blocked; closes for other reasons, such as
            // application exit, still clear m_bIsShown.
            if (e.CloseReason == CloseReason.UserClosing && !this.m_bAllowClose)
            {
                e.Cancel = true;
                return;
            }
            m_bIsShown = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitMonitor()
        {
            DogCommon.InitKeyHID();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WndProc(ref Message m)
        {
            // The dialog runs the same monitor on its own handle, so it detects the key returning
            // and closes itself.
            DoDogMonitor(base.Handle, ref m);
            base.WndProc(ref m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DoDogMonitor(IntPtr handle, ref Message m)
        {
            try
            {
                if (m.Msg == WM_DEVICECHANGE)
                {
                    int num = m.WParam.ToInt32();
                    if (num == DBT_DEVNODES_CHANGED)
                    {
                        bool binsertfobid = DogCommon.MonitorKey();
                        // Posting queues the result, so the show or close happens in a later
                        // dispatch on this window rather than inside WM_DEVICECHANGE handling.
                        PostMessage(handle, WM_MSG_MONITOR, binsertfobid ? ((IntPtr)1) : ((IntPtr)0), (IntPtr)0);
                    }
                }
                if (m.Msg == WM_MSG_MONITOR)
                {
                    if (m.WParam.ToInt32() == 1)
                    {
                        // FromHandle gives null for a non-DlgMonitor window, so wParam 1 on any
                        // other window does nothing.
                        DlgMonitor monitor = Control.FromHandle(handle) as DlgMonitor;
                        if (monitor != null)
                        {
                            monitor.m_bAllowClose = true;
                            monitor.Close();
                        }
                    }
                    else if (Control.FromHandle(handle).GetType() != typeof(DlgMonitor) && !m_bIsShown)
                    {
                        // ShowDialog blocks this window's handler until the dialog closes, with
                        // the window from handle as owner.
                        new DlgMonitor().ShowDialog(Control.FromHandle(handle));
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure, including FromHandle returning null, is reported by message text
                // instead of propagating out of the window procedure.
                MessageBox.Show(exception.Message);
            }
        }

        [DllImport("user32.dll")]
        public static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgMonitor));
            this.labelControl1 = new Label();
            this.groupControl1 = new GroupControl();
            this.label2 = new LabelControl();
            ((ISupportInitialize)this.groupControl1).BeginInit();
            this.groupControl1.SuspendLayout();
            base.SuspendLayout();
            this.labelControl1.AutoSize = true;
            this.labelControl1.Location = new Point(0x8e, 0x40);
            this.labelControl1.Name = "label1";
            this.labelControl1.Size = new Size(0x5b, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "";
            this.groupControl1.CaptionImage = (Image)resources.GetObject("groupControl1.CaptionImage");
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Location = new Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(0x158, 0x80);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "";
            this.label2.Appearance.Image = (Image)resources.GetObject("label2.Appearance.Image");
            this.label2.Appearance.Options.UseImage = true;
            this.label2.AutoSizeMode = LabelAutoSizeMode.None;
            this.label2.Location = new Point(10, 0x1b);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x6d, 0x5f);
            this.label2.TabIndex = 2;
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x158, 0x80);
            base.Controls.Add(this.groupControl1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DlgMonitor";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "";
            base.Load += new EventHandler(this.DlgMonitor_Load);
            ((ISupportInitialize)this.groupControl1).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
