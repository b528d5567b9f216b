// Stand-in for DevExpress (DevExpress.XtraEditors): WinForms controls that host a plain WinForms control and do its job.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

    /// <summary>Base of the stand-in controls: an optional hosted WinForms control, tool tips and look-and-feel.</summary>
    public class BaseControl : Control, ISupportInitialize
    {
        protected Control Inner;
        string toolTip; SuperToolTip superTip; BorderStyles border;
        public BaseControl() { SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); }
        protected void Host(Control inner)
        {
            Inner = inner; inner.Dock = DockStyle.Fill; Controls.Add(inner);
            base.TabStop = false;
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.MouseClick += (s, e) => OnMouseClick(e);
            inner.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            inner.MouseDown += (s, e) => OnMouseDown(e);
            inner.MouseUp += (s, e) => OnMouseUp(e);
            inner.MouseMove += (s, e) => OnMouseMove(e);
            inner.MouseEnter += (s, e) => OnMouseEnter(e);
            inner.MouseLeave += (s, e) => OnMouseLeave(e);
            inner.MouseWheel += (s, e) => OnMouseWheel(e);
            inner.KeyDown += (s, e) => { OnKeyDown(e); if (!e.Handled) OnInnerKeyDown(e); };
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.PreviewKeyDown += (s, e) => OnPreviewKeyDown(e);
        }
        protected virtual void OnInnerKeyDown(KeyEventArgs e) { }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (Inner != null && Inner.CanFocus) Inner.Focus(); }
        public new bool Focused => base.Focused || (Inner != null && Inner.Focused);
        /// <summary>Tabbing stops on the hosted control (the outer control only passes focus on).</summary>
        public new bool TabStop { get => Inner?.TabStop ?? base.TabStop; set { if (Inner != null) Inner.TabStop = value; else base.TabStop = value; } }
        public override ContextMenuStrip ContextMenuStrip { get => base.ContextMenuStrip; set { base.ContextMenuStrip = value; if (Inner != null) Inner.ContextMenuStrip = value; } }
        public override Cursor Cursor { get => base.Cursor; set { base.Cursor = value; if (Inner != null) Inner.Cursor = value; } }
        ToolTipController tips;
        public string ToolTip { get => toolTip; set { toolTip = value; ShowTip(); } }
        public SuperToolTip SuperTip { get => superTip; set { superTip = value; ShowTip(); } }
        public ToolTipController ToolTipController { get => tips; set { (tips ?? ToolTipController.Shared).Set(this, null); tips = value; ShowTip(); } }
        void ShowTip() => (tips ?? ToolTipController.Shared).Set(this, superTip != null && superTip.Items.Count > 0 ? superTip.ToString() : toolTip);
        /// <summary>
        /// ToolTipTitle, ToolTipIconType and AllowHtmlTextInToolTip are only stored: ShowTip passes
        /// just the text, unlike DevExpress, where they set the tip's title, icon and HTML
        /// formatting.
        /// </summary>
        public string ToolTipTitle { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; } = DefaultBoolean.Default;
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public virtual BorderStyles BorderStyle { get => border; set { border = value; Invalidate(); } }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }

    public class BaseStyleControl : BaseControl
    {
        public BaseStyleControl() { Appearance.Changed += (s, e) => OnAppearanceChanged(); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        protected virtual void OnAppearanceChanged() { Appearance.ApplyTo(this); Invalidate(); }
    }

    /// <summary>Label drawn with GDI+ from its Appearance (colours, font, alignment, image).</summary>
    public class LabelControl : BaseStyleControl
    {
        LabelAutoSizeMode mode = LabelAutoSizeMode.Default;
        public LabelControl() { SetStyle(ControlStyles.Selectable, false); TabStop = false; BackColor = Color.Transparent; }
        public LabelAutoSizeMode AutoSizeMode { get => mode; set { mode = value; AdjustSize(); } }
        public ImageAlignToText ImageAlignToText { get; set; }
        /// <summary>
        /// Stored but never read: OnPaint draws the text as plain text, unlike DevExpress, where
        /// true makes the label render HTML-like tags in Text.
        /// </summary>
        public bool AllowHtmlString { get; set; }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); AdjustSize(); Invalidate(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); AdjustSize(); }
        protected override void OnAppearanceChanged() { base.OnAppearanceChanged(); AdjustSize(); }
        Size Measure(int width)
        {
            var flags = TextFormatFlags.NoPrefix | (width > 0 ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
            var s = TextRenderer.MeasureText(string.IsNullOrEmpty(Text) ? " " : Text, Font, new Size(width > 0 ? width : int.MaxValue, int.MaxValue), flags);
            var img = Appearance.Image;
            if (img != null && ImageAlignToText != ImageAlignToText.None) { s.Width += img.Width + 3; s.Height = Math.Max(s.Height, img.Height); }
            return s;
        }
        void AdjustSize() { if (mode != LabelAutoSizeMode.None) SetBounds(Left, Top, Width, Height); }
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (mode == LabelAutoSizeMode.Default || mode == LabelAutoSizeMode.Horizontal) { var s = Measure(0); width = s.Width; height = s.Height; }
            else if (mode == LabelAutoSizeMode.Vertical) height = Measure(Math.Max(1, width)).Height;
            base.SetBoundsCore(x, y, width, height, specified);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var r = ClientRectangle; var img = Appearance.Image;
            if (img != null)
            {
                if (ImageAlignToText == ImageAlignToText.None)
                {
                    int col = (int)Appearance.ImageAlign, x = (r.Width - img.Width) / 2, y = (r.Height - img.Height) / 2;
                    if ((col & 0x111) != 0) x = 0; else if ((col & 0x444) != 0) x = r.Width - img.Width;
                    if ((col & 0x7) != 0) y = 0; else if ((col & 0x700) != 0) y = r.Height - img.Height;
                    e.Graphics.DrawImage(img, x, y, img.Width, img.Height);
                }
                else { e.Graphics.DrawImage(img, r.Left, r.Top + (r.Height - img.Height) / 2, img.Width, img.Height); r.X += img.Width + 3; r.Width -= img.Width + 3; }
            }
            var flags = TextFormatFlags.NoPrefix | (mode == LabelAutoSizeMode.Vertical ? TextFormatFlags.WordBreak : 0);
            if (Appearance.Options.UseTextOptions || Appearance.TextOptions.HAlignment != HorzAlignment.Default || Appearance.TextOptions.WordWrap == WordWrap.Wrap) flags |= Appearance.TextOptions.GetFlags();
            else flags |= TextFormatFlags.VerticalCenter;
            TextRenderer.DrawText(e.Graphics, Text, Font, r, Enabled ? ForeColor : SystemColors.GrayText, flags);
        }
    }

    /// <summary>List box on a WinForms ListBox.</summary>
    public class ListBoxControl : BaseStyleControl
    {
        readonly ListBox list = new ListBox { IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        public ListBoxControl() { Host(list); list.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, EventArgs.Empty); }
        public ListBox.ObjectCollection Items => list.Items;
        public object SelectedItem { get => list.SelectedItem; set => list.SelectedItem = value; }
        public event EventHandler SelectedIndexChanged;
    }

    /// <summary>Button hosting a WinForms Button (so AcceptButton/CancelButton and DialogResult work).</summary>
    public class BaseButton : BaseStyleControl, IButtonControl
    {
        protected readonly Button button = new TextButton { UseVisualStyleBackColor = true };
        public BaseButton() { Host(button); }
        protected override Size DefaultSize => new Size(75, 23);
        public override string Text { get => button.Text; set { button.Text = value; base.Text = value; } }
        public DialogResult DialogResult { get => button.DialogResult; set => button.DialogResult = value; }
        public void NotifyDefault(bool value) => button.NotifyDefault(value);
        public void PerformClick() { if (CanSelect || Enabled) button.PerformClick(); }
        protected override void OnAppearanceChanged() { base.OnAppearanceChanged(); Appearance.ApplyTo(button); if (Appearance.Options.UseBackColor) button.UseVisualStyleBackColor = false; }
    }

    /// <summary>Button that also draws its text itself when low (Mono leaves the text out of buttons up to 22 pixels high).</summary>
    class TextButton : Button
    {
        static readonly bool mono = Type.GetType("Mono.Runtime") != null;
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (mono && Height <= 22 && Image == null && Text.Length > 0)
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
        }
    }

    public class SimpleButton : BaseButton
    {
        ImageLocation loc;
        public Image Image { get => button.Image; set { button.Image = value; Layout(); } }
        public ImageLocation ImageLocation { get => loc; set { loc = value; Layout(); } }
        void Layout()
        {
            if (button.Image == null) return;
            // Only MiddleCenter, TopCenter and MiddleRight get their own placement here, and every
            // other location falls back to image left of text, unlike DevExpress, which places the
            // image by each location value.
            switch (loc)
            {
                case ImageLocation.MiddleCenter: button.ImageAlign = ContentAlignment.MiddleCenter; button.TextImageRelation = TextImageRelation.Overlay; break;
                case ImageLocation.TopCenter: button.ImageAlign = ContentAlignment.TopCenter; button.TextImageRelation = TextImageRelation.ImageAboveText; break;
                case ImageLocation.MiddleRight: button.ImageAlign = ContentAlignment.MiddleRight; button.TextImageRelation = TextImageRelation.TextBeforeImage; break;
                default: button.ImageAlign = ContentAlignment.MiddleLeft; button.TextImageRelation = TextImageRelation.ImageBeforeText; break;
            }
        }
    }

    /// <summary>Container panel with an optional border.</summary>
    public class PanelControl : BaseControl
    {
        public PanelControl() { SetStyle(ControlStyles.Selectable, false); SetStyle(ControlStyles.ContainerControl, true); TabStop = false; Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); Invalidate(); }; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public Image ContentImage { get; set; }
        public override Rectangle DisplayRectangle { get { var r = ClientRectangle; if (BorderStyle != BorderStyles.NoBorder) r.Inflate(-2, -2); return r; } }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ContentImage != null) e.Graphics.DrawImage(ContentImage, 0, 0, ContentImage.Width, ContentImage.Height);
            if (BorderStyle != BorderStyles.NoBorder) ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }

    /// <summary>Panel with a caption bar.</summary>
    public class GroupControl : PanelControl
    {
        internal bool showCaption = true;
        public GroupControl() { AppearanceCaption.Changed += (s, e) => { PerformLayout(); Invalidate(); }; }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public Image CaptionImage { get; set; }
        int CaptionHeight => showCaption ? (AppearanceCaption.Options.UseFont ? AppearanceCaption.Font : Font).Height + 6 : 0;
        public override Rectangle DisplayRectangle { get { var r = ClientRectangle; r.Y += CaptionHeight; r.Height -= CaptionHeight; if (BorderStyle != BorderStyles.NoBorder) r.Inflate(-2, -2); return r; } }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!showCaption) return;
            var r = new Rectangle(0, 0, Width, CaptionHeight);
            using (var b = new SolidBrush(ControlPaint.Dark(BackColor.A == 0 ? SystemColors.Control : BackColor, 0.05f))) e.Graphics.FillRectangle(b, r);
            var font = AppearanceCaption.Options.UseFont ? AppearanceCaption.Font : Font;
            if (CaptionImage != null) { e.Graphics.DrawImage(CaptionImage, 4, (r.Height - CaptionImage.Height) / 2); r.X += CaptionImage.Width + 4; }
            TextRenderer.DrawText(e.Graphics, Text, font, new Rectangle(r.X + 4, r.Y, r.Width - 8, r.Height), AppearanceCaption.Options.UseForeColor ? AppearanceCaption.ForeColor : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }

    public class SplitGroupPanel : GroupControl
    {
        public SplitGroupPanel() { showCaption = false; BorderStyle = BorderStyles.NoBorder; Dock = DockStyle.Fill; }
    }

    /// <summary>Two panels with a splitter, on a WinForms SplitContainer.</summary>
    public class SplitContainerControl : BaseControl
    {
        readonly SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Vertical };
        int pos = -1;
        public SplitContainerControl()
        {
            SetStyle(ControlStyles.Selectable, false); TabStop = false;
            Controls.Add(split); split.Panel1.Controls.Add(Panel1); split.Panel2.Controls.Add(Panel2);
            split.SplitterMoved += (s, e) => pos = split.SplitterDistance;
            split.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            split.SizeChanged += (s, e) => ApplyPos();
        }
        public SplitGroupPanel Panel1 { get; } = new SplitGroupPanel();
        public SplitGroupPanel Panel2 { get; } = new SplitGroupPanel();
        public int SplitterPosition { get => pos >= 0 ? pos : split.SplitterDistance; set { pos = value; ApplyPos(); } }
        void ApplyPos()
        {
            if (pos < 0) return;
            int total = split.Width;
            if (pos > split.Panel1MinSize && pos < total - split.Panel2MinSize - split.SplitterWidth) { try { split.SplitterDistance = pos; } catch (InvalidOperationException) { } catch (ArgumentOutOfRangeException) { } }
        }
    }

    public class XtraForm : Form
    {
        public XtraForm() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// LookAndFeel is stored but never applied, so the form keeps the standard WinForms look,
        /// unlike DevExpress, which draws XtraForm with the chosen skin.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>Message box: shows the WinForms MessageBox and returns its answer.</summary>
    public static class XtraMessageBox
    {
        static IWin32Window Owner(IWin32Window o) => o ?? Form.ActiveForm;
        /// <summary>
        /// These overloads show the standard WinForms MessageBox, owned by the active form when no
        /// owner is given, unlike DevExpress, which shows its own skinned message box form.
        /// </summary>
        public static DialogResult Show(string text) => MessageBox.Show(Owner(null), text);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(Owner(null), text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(Owner(owner), text, caption, buttons, icon);
    }
}
