// Stand-in for DevExpress (DevExpress.Utils, .Paint, .Menu, .Drawing, LookAndFeel, Skins): appearance settings, tool tips, skin names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>Writes rows of cells to an Excel workbook (NPOI): numbers as numbers, the rest as text.</summary>
    static class XlsWriter
    {
        /// <summary>
        /// Gives plain WinForms forms of DevExpress utility types. Appearance settings raise a
        /// Changed callback when any option changes and copy their set colours, font and alignment
        /// onto a control or grid cell style. Values are formatted through string.Format, and tool
        /// tips are shown by one WinForms ToolTip. Skin names are kept but paint nothing
        /// differently. XlsWriter saves rows of cells to an .xls workbook with NPOI.
        /// </summary>
        internal static void Write(string path, IEnumerable<object[]> rows)
        {
            var book = new NPOI.HSSF.UserModel.HSSFWorkbook(); var sheet = book.CreateSheet("Sheet1"); int r = 0;
            foreach (var cells in rows)
            {
                var row = sheet.CreateRow(r++);
                for (int i = 0; i < cells.Length; i++)
                {
                    if (IsNumber(cells[i])) row.CreateCell(i).SetCellValue(Convert.ToDouble(cells[i]));
                    else row.CreateCell(i).SetCellValue(Convert.ToString(cells[i]));
                }
            }
            using (var fs = System.IO.File.Create(path)) book.Write(fs);
        }
        internal static bool IsNumber(object v) => v is double || v is decimal || v is float || v is int || v is long || v is short;
    }

    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum DefaultBoolean { True, False, Default }
    public enum ToolTipType { Default, Standard, SuperTip }

    public class AppearanceOptions
    {
        internal Action Changed;
        bool f, fc, bc, img, txt;
        public bool UseFont { get => f; set { f = value; Changed?.Invoke(); } }
        public bool UseForeColor { get => fc; set { fc = value; Changed?.Invoke(); } }
        public bool UseBackColor { get => bc; set { bc = value; Changed?.Invoke(); } }
        public bool UseImage { get => img; set { img = value; Changed?.Invoke(); } }
        public bool UseTextOptions { get => txt; set { txt = value; Changed?.Invoke(); } }
    }

    public class TextOptions
    {
        internal Action Changed;
        HorzAlignment h; VertAlignment v; WordWrap w;
        public HorzAlignment HAlignment { get => h; set { h = value; Changed?.Invoke(); } }
        public VertAlignment VAlignment { get => v; set { v = value; Changed?.Invoke(); } }
        public WordWrap WordWrap { get => w; set { w = value; Changed?.Invoke(); } }
        internal TextFormatFlags GetFlags()
        {
            var fl = TextFormatFlags.EndEllipsis;
            fl |= h == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : h == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            fl |= v == VertAlignment.Top ? TextFormatFlags.Top : v == VertAlignment.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter;
            fl |= w == WordWrap.Wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
            return fl;
        }
    }

    public class AppearanceObject
    {
        public static Font DefaultFont { get; } = Control.DefaultFont;
        internal event EventHandler Changed;
        Color back = Color.Empty, fore = Color.Empty; Font font; Image image;
        public AppearanceObject() { Options = new AppearanceOptions { Changed = Fire }; TextOptions = new TextOptions { Changed = Fire }; }
        void Fire() => Changed?.Invoke(this, EventArgs.Empty);
        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }
        public Color BackColor { get => back; set { back = value; Options.UseBackColor = !value.IsEmpty; } }
        /// <summary>Second gradient colour; cells are painted in BackColor only.</summary>
        public Color BackColor2 { get; set; }
        public Color ForeColor { get => fore; set { fore = value; Options.UseForeColor = !value.IsEmpty; } }
        public Font Font { get => font ?? DefaultFont; set { font = value; Options.UseFont = value != null; } }
        public Image Image { get => image; set { image = value; Options.UseImage = value != null; } }
        public ContentAlignment ImageAlign { get; set; } = ContentAlignment.MiddleCenter;
        public Font GetFont() => Font;
        /// <summary>Applies the set colours and font to a WinForms control.</summary>
        internal void ApplyTo(Control c)
        {
            if (Options.UseFont && font != null) c.Font = font;
            if (Options.UseForeColor && !fore.IsEmpty) c.ForeColor = fore;
            if (Options.UseBackColor && !back.IsEmpty) c.BackColor = back;
        }
        internal void ApplyTo(DataGridViewCellStyle s)
        {
            if (Options.UseFont && font != null) s.Font = font;
            if (Options.UseForeColor && !fore.IsEmpty) s.ForeColor = fore;
            if (Options.UseBackColor && !back.IsEmpty) s.BackColor = back;
            if (Options.UseTextOptions && TextOptions.HAlignment != HorzAlignment.Default)
                s.Alignment = TextOptions.HAlignment == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
                    : TextOptions.HAlignment == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
            if (Options.UseTextOptions && TextOptions.WordWrap == WordWrap.Wrap) s.WrapMode = DataGridViewTriState.True;
        }
    }
    public class AppearanceObjectEx : AppearanceObject { }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        internal string GetDisplayText(object val)
        {
            if (val == null || val is DBNull) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return Convert.ToString(val);
            string fs = FormatString.Contains("{") ? FormatString : "{0:" + FormatString + "}";
            try { return string.Format(fs, val); } catch (FormatException) { return Convert.ToString(val); }
        }
    }

    public abstract class BaseToolTipItem { }
    public class ToolTipItem : BaseToolTipItem { public string Text { get; set; } = ""; }
    public class ToolTipItemCollection : System.Collections.ObjectModel.Collection<BaseToolTipItem>
    {
        public new int Add(BaseToolTipItem item) { base.Add(item); return Count - 1; }
    }
    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
        public DefaultBoolean AllowHtmlText { get; set; } = DefaultBoolean.Default;
        /// <summary>Plain text of the tip: its items one per line.</summary>
        public override string ToString()
        {
            var parts = new List<string>();
            foreach (var i in Items) if (i is ToolTipItem t && !string.IsNullOrEmpty(t.Text)) parts.Add(t.Text);
            return string.Join(Environment.NewLine, parts);
        }
    }

    /// <summary>Shows controls' tool tips (a WinForms ToolTip).</summary>
    public class ToolTipController : Component
    {
        internal static readonly ToolTipController Shared = new ToolTipController();
        readonly ToolTip tip = new ToolTip();
        /// <summary>
        /// AllowHtmlText, Rounded, ShowBeak and ToolTipType are only stored; the WinForms ToolTip
        /// always shows a plain tip, unlike DevExpress, where these change the tip's shape and
        /// content.
        /// </summary>
        public bool AllowHtmlText { get; set; }
        public bool Rounded { get; set; }
        public bool ShowBeak { get; set; }
        public int AutoPopDelay { get => tip.AutoPopDelay; set => tip.AutoPopDelay = value; }
        public ToolTipType ToolTipType { get; set; }
        public void HideHint() { foreach (Form f in Application.OpenForms) tip.Hide(f); }
        internal void Set(Control c, string text) { tip.SetToolTip(c, text ?? ""); foreach (Control ch in c.Controls) tip.SetToolTip(ch, text ?? ""); }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }
}

namespace DevExpress.Utils.Paint
{
    /// <summary>Text-paint mode switches; WinForms paints text one way here, so these change nothing visible.</summary>
    public static class XPaint
    {
        public static void ForceTextRenderPaint() { }
        public static void ForceAPIPaint() { }
    }
}

namespace DevExpress.Utils.Menu
{
    public interface IDXMenuManager { }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>Present so that the namespace resolves.</summary>
    public class GraphicsCache { }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; } = "DevExpress Style";
        public bool UseDefaultLookAndFeel { get; set; } = true;
        /// <summary>
        /// Only the name is stored here; in DevExpress, setting the skin repaints the skinned
        /// controls with it.
        /// </summary>
        public void SetSkinStyle(string skinName) => SkinName = skinName;
    }
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }
}

namespace DevExpress.Skins
{
    public class SkinContainer
    {
        internal SkinContainer(string name) { SkinName = name; }
        public string SkinName { get; }
    }
    /// <summary>The skins this stand-in knows by name (all painted the same plain WinForms way).</summary>
    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();
        public List<SkinContainer> Skins { get; } = new List<SkinContainer>();
        SkinManager() { foreach (var s in new[] { "DevExpress Style", "DevExpress Dark Skin", "Caramel", "Money Twins", "Lilian", "iMaginary", "Black", "Blue", "Office 2007 Blue", "Office 2007 Black", "Office 2007 Silver", "Office 2010 Blue", "Office 2010 Black", "Office 2010 Silver", "Seven", "Seven Classic" }) Skins.Add(new SkinContainer(s)); }
        /// <summary>
        /// Empty here; in DevExpress this makes forms draw their title bars and borders with the
        /// current skin.
        /// </summary>
        public static void EnableFormSkins() { }
    }
}
