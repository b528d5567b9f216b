// Stand-in for DevExpress (DevExpress.XtraEditors): value editors, each hosting a plain WinForms control and keeping EditValue/Text in step.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : BaseControl
    {
        /// <summary>
        /// Error text set through ErrorText is shown by one WinForms ErrorProvider shared by all
        /// editors, and that provider never blinks; DevExpress editors instead draw their own error
        /// icon inside the edit box.
        /// </summary>
        static readonly ErrorProvider errors = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        readonly RepositoryItem props;
        protected object editValue;
        protected bool syncing;
        string errorText;
        public BaseEdit()
        {
            props = CreateRepositoryItem(); props.Changed = () => { if (Inner != null) ApplyProperties(); };
            Size = new Size(100, 20);
        }
        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();
        public RepositoryItem Properties => props;
        public virtual object EditValue { get => editValue; set => SetEditValue(value, false); }
        public bool IsModified { get; set; }
        /// <summary>Stores a new value (raising EditValueChanging/EditValueChanged); a value typed by the user is not written back.</summary>
        protected bool SetEditValue(object v, bool fromUser)
        {
            if (Equals(v, editValue) && !(v is DBNull)) { if (!fromUser) UpdateDisplay(); return true; }
            var a = new ChangingEventArgs(v);
            EditValueChanging?.Invoke(this, a);
            if (a.Cancel) { UpdateDisplay(); return false; }
            editValue = a.NewValue;
            if (fromUser) IsModified = true;
            if (!fromUser || !Equals(a.NewValue, v)) UpdateDisplay();
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            return true;
        }
        protected virtual void UpdateDisplay() { }
        protected virtual void ApplyProperties() { props.Appearance.ApplyTo(Inner); }
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        protected string DoCustomDisplayText(object v, string text)
        {
            if (CustomDisplayText == null) return text;
            var a = new CustomDisplayTextEventArgs(v, text); CustomDisplayText(this, a); return a.DisplayText;
        }
        public bool IsEditorActive => Inner != null && Inner.Focused;
        /// <summary>
        /// The menu manager is only stored, and nothing in this stub builds a context menu from it;
        /// DevExpress editors use it for their right-click menu.
        /// </summary>
        public IDXMenuManager MenuManager { get; set; }
        public bool EnterMoveNextControl { get; set; }
        public string ErrorText { get => errorText; set { errorText = value; errors.SetError(this, value ?? ""); } }
        public virtual void SelectAll() { }
        protected override void OnInnerKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !e.Alt && !e.Control && EnterMoveNextControl && Parent != null)
            {
                Parent.SelectNextControl(Inner, !e.Shift, true, true, true); e.Handled = e.SuppressKeyPress = true;
            }
        }
    }

    public class TextEdit : BaseEdit
    {
        protected readonly Control Box;
        public TextEdit()
        {
            Box = CreateInner(); Host(Box);
            Box.TextChanged += (s, e) => OnInnerTextChanged();
            ApplyProperties();
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        protected virtual Control CreateInner() => new TextBox();
        protected virtual void OnInnerTextChanged()
        {
            if (syncing) return;
            SetEditValue(ParseText(Box.Text), true);
            OnTextChanged(EventArgs.Empty);
        }
        protected virtual object ParseText(string s) => s;
        protected virtual string RawDisplayText(object v) => v == null || v is DBNull ? "" : Properties.DisplayFormat.FormatType != FormatType.None && !Box.Focused ? Properties.DisplayFormat.GetDisplayText(v) : Convert.ToString(v);
        protected string FormatValue(object v) => DoCustomDisplayText(v, RawDisplayText(v));
        protected override void UpdateDisplay()
        {
            syncing = true;
            try { string t = FormatValue(editValue); if (Box.Text != t) { Box.Text = t; OnTextChanged(EventArgs.Empty); } }
            finally { syncing = false; }
        }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            var p = Properties;
            if (Box is TextBox tb)
            {
                tb.ReadOnly = p.ReadOnly || (p is RepositoryItemButtonEdit be && be.TextEditStyle != TextEditStyles.Standard);
                tb.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
                if (p.PasswordChar != '\0' || tb.PasswordChar != '\0') tb.PasswordChar = p.PasswordChar;
                tb.BorderStyle = p.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
                if (p.Appearance.Options.UseTextOptions) tb.TextAlign = p.Appearance.TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : p.Appearance.TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            }
        }
        public override string Text { get => Box.Text; set => EditValue = ParseText(value ?? ""); }
        public override void SelectAll() { if (Box is TextBoxBase t) t.SelectAll(); else if (Box is ComboBox c) c.SelectAll(); }
        public void Select(int start, int length) { if (Box is TextBoxBase t) t.Select(start, length); else if (Box is ComboBox c) c.Select(start, length); }
    }

    /// <summary>Text box with the buttons of Properties.Buttons at its right.</summary>
    public class ButtonEdit : TextEdit
    {
        readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };
        public ButtonEdit() { Controls.Add(buttons); ApplyProperties(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Properties.EnsureDefaultButton(); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        /// <summary>Whether the button is drawn: not where the hosted control has its own drop-down or spinner.</summary>
        protected virtual bool ShowButton(EditorButton b) => true;
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (buttons == null) return;
            buttons.Controls.Clear();
            foreach (EditorButton b in Properties.Buttons)
            {
                if (!ShowButton(b)) continue;
                var eb = b; var btn = b.CreateView();
                btn.Click += (s, e) => PerformClick(eb);
                buttons.Controls.Add(btn);
            }
        }
        internal void PerformClick(EditorButton button)
        {
            if (button == null || !Enabled) return;
            ButtonClick?.Invoke(this, new ButtonPressedEventArgs(button));
            if (button.IsDropDown && this is GridLookUpEdit p) p.ShowPopup();
        }
        public event ButtonPressedEventHandler ButtonClick;
    }

    public class PopupBaseEdit : ButtonEdit
    {
        protected override bool ShowButton(EditorButton b) => !b.IsDropDown;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupBase();
    }

    public class ComboBoxEdit : PopupBaseEdit
    {
        ComboBox Combo => (ComboBox)Box;
        public ComboBoxEdit()
        {
            Combo.SelectedIndexChanged += (s, e) =>
            {
                if (!syncing && Combo.SelectedIndex >= 0) SetEditValue(Properties.Items[Combo.SelectedIndex], true);
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            };
            // Without a text editor (or read-only) the text shows the value but typing does not change it.
            Combo.KeyPress += (s, e) => { if (!Editable) e.Handled = true; };
            Combo.KeyDown += (s, e) => { if ((!Editable && (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)) || (Properties.ReadOnly && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))) e.Handled = e.SuppressKeyPress = true; };
            Combo.MouseDown += (s, e) => { if (!Editable && !Properties.ReadOnly && e.Button == MouseButtons.Left) Combo.DroppedDown = true; };
            Combo.DropDown += (s, e) => { if (Properties.ReadOnly) BeginInvoke((Action)(() => Combo.DroppedDown = false)); };
        }
        bool Editable => Properties.TextEditStyle == TextEditStyles.Standard && !Properties.ReadOnly;
        protected override Control CreateInner() => new ComboBox { IntegralHeight = false };
        // Mono hands each key of a ComboBox on to its inner text box, and the form's key preview would see the key twice: the copy is not previewed.
        protected override bool ProcessKeyPreview(ref Message m) => m.HWnd == Combo.Handle && base.ProcessKeyPreview(ref m);
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        protected override void OnInnerTextChanged()
        {
            if (syncing) return;
            int i = Combo.SelectedIndex;
            SetEditValue(i >= 0 && i < Properties.Items.Count && Combo.Text == Convert.ToString(Properties.Items[i]) ? Properties.Items[i] : Combo.Text, true);
            OnTextChanged(EventArgs.Empty);
        }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            var p = Properties; var c = Combo;
            int k = 0;
            while (k < c.Items.Count && k < p.Items.Count && Equals(c.Items[k], p.Items[k] ?? "")) k++;
            c.MaxDropDownItems = Math.Max(1, p.DropDownRows);
            if (k == c.Items.Count && k == p.Items.Count) return;
            syncing = true;
            try
            {
                c.BeginUpdate();
                while (c.Items.Count > k) c.Items.RemoveAt(c.Items.Count - 1);
                for (int i = k; i < p.Items.Count; i++) c.Items.Add(p.Items[i] ?? "");
                c.EndUpdate();
            }
            finally { syncing = false; }
            UpdateDisplay();
        }
        protected override void UpdateDisplay()
        {
            syncing = true;
            try
            {
                int idx = IndexOf(editValue);
                if (Combo.SelectedIndex != idx) Combo.SelectedIndex = idx;
                if (idx < 0) Combo.Text = FormatValue(editValue);
            }
            finally { syncing = false; }
            OnTextChanged(EventArgs.Empty);
        }
        int IndexOf(object v)
        {
            if (v == null || v is DBNull) return -1;
            for (int i = 0; i < Properties.Items.Count; i++) if (Equals(Properties.Items[i], v)) return i;
            for (int i = 0; i < Properties.Items.Count; i++) if (Convert.ToString(Properties.Items[i]) == Convert.ToString(v)) return i;
            return -1;
        }
        public int SelectedIndex
        {
            get => Combo.SelectedIndex >= 0 ? Combo.SelectedIndex : IndexOf(editValue);
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
        }
        public object SelectedItem { get => SelectedIndex >= 0 ? Properties.Items[SelectedIndex] : null; set => EditValue = value; }
        public event EventHandler SelectedIndexChanged;
    }

    /// <summary>Date editor on a DateTimePicker; a null value shows blank.</summary>
    public class DateEdit : PopupBaseEdit
    {
        DateTimePicker Picker => (DateTimePicker)Box;
        public DateEdit()
        {
            Picker.ValueChanged += (s, e) => { if (!syncing) { ShowFormat(true); SetEditValue(Picker.Value, true); } };
            ShowFormat(false);
        }
        /// <summary>
        /// This stub hosts a WinForms DateTimePicker with a custom format string, not the calendar
        /// popup that the DevExpress DateEdit drops down.
        /// </summary>
        protected override Control CreateInner() => new DateTimePicker { Format = DateTimePickerFormat.Custom };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        protected override void OnInnerTextChanged() { if (!syncing) OnTextChanged(EventArgs.Empty); }
        string Format()
        {
            var p = Properties;
            if (p.Mask.EditMask.Length > 1) return p.Mask.EditMask;
            if (p.DisplayFormat.FormatType == FormatType.DateTime && p.DisplayFormat.FormatString.Length > 1) return p.DisplayFormat.FormatString.Replace("{0:", "").Replace("}", "");
            // With no mask and no date display format set, the stub falls back to a fixed
            // year-month-day pattern; DevExpress instead uses the current culture's short date
            // pattern by default.
            return "yyyy-MM-dd";
        }
        void ShowFormat(bool hasValue) { Picker.CustomFormat = hasValue ? Format() : " "; }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (!(Box is DateTimePicker d)) return;
            d.Enabled = !Properties.ReadOnly;
            ShowFormat(editValue is DateTime);
        }
        protected override void UpdateDisplay()
        {
            syncing = true;
            try
            {
                if (editValue is DateTime dt && dt >= Picker.MinDate && dt <= Picker.MaxDate) { Picker.Value = dt; ShowFormat(true); }
                else ShowFormat(false);
            }
            finally { syncing = false; }
            OnTextChanged(EventArgs.Empty);
        }
        public override object EditValue
        {
            get => editValue;
            set { if (value is string s && DateTime.TryParse(s, out var d)) value = d; SetEditValue(value, false); }
        }
        public DateTime DateTime
        {
            get => editValue is DateTime d ? d : editValue != null && !(editValue is DBNull) && DateTime.TryParse(editValue.ToString(), out var d2) ? d2 : DateTime.MinValue;
            set => EditValue = value;
        }
        public override string Text { get => editValue == null || editValue is DBNull ? "" : DateTime.ToString(Format()); set => EditValue = string.IsNullOrEmpty(value) ? null : (object)value; }
    }

    /// <summary>Numeric text editor; Value is the number typed, kept to Properties.Precision decimals.</summary>
    public class CalcEdit : PopupBaseEdit
    {
        /// <summary>
        /// No calculator drops down in this stub: it is a right-aligned text box that discards any
        /// key other than a digit, '.', '-' or a control key, whereas the DevExpress CalcEdit opens
        /// a calculator popup.
        /// </summary>
        public CalcEdit() { ((TextBox)Box).TextAlign = HorizontalAlignment.Right; Box.KeyPress += (s, e) => { if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-') e.Handled = true; }; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCalcEdit();
        public new RepositoryItemCalcEdit Properties => (RepositoryItemCalcEdit)base.Properties;
        protected override object ParseText(string s) => decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out var d) ? (object)Math.Round(d, Math.Max(0, Math.Min(28, Properties.Precision))) : (string.IsNullOrEmpty(s) ? null : (object)0m);
        public override object EditValue
        {
            get => editValue;
            set { if (value != null && !(value is DBNull) && !(value is decimal)) { try { value = Convert.ToDecimal(value); } catch (FormatException) { value = ParseText(value.ToString()); } } SetEditValue(value, false); }
        }
        public decimal Value { get => editValue == null || editValue is DBNull ? 0m : Convert.ToDecimal(editValue); set => EditValue = value; }
    }

    /// <summary>Spin editor on a NumericUpDown.</summary>
    public class SpinEdit : ButtonEdit
    {
        NumericUpDown Spin => (NumericUpDown)Box;
        public SpinEdit() { Spin.ValueChanged += (s, e) => { if (!syncing) SetEditValue(Spin.Value, true); }; editValue = 0m; }
        protected override bool ShowButton(EditorButton b) => false;
        protected override Control CreateInner() => new NumericUpDown { TextAlign = HorizontalAlignment.Right };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        protected override void OnInnerTextChanged() { if (!syncing) OnTextChanged(EventArgs.Empty); }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (!(Box is NumericUpDown n)) return;
            var p = Properties; syncing = true;
            try
            {
                bool limited = p.MinValue != 0 || p.MaxValue != 0;
                // When both limits are zero, this stub keeps the value between minus and plus
                // 10^12, because a NumericUpDown needs finite bounds; in DevExpress, zero limits
                // mean the value is not restricted.
                n.Minimum = limited ? p.MinValue : -1000000000000m; n.Maximum = limited ? Math.Max(p.MinValue, p.MaxValue) : 1000000000000m;
                n.ReadOnly = p.ReadOnly; n.DecimalPlaces = p.IsFloatValue ? 2 : 0;
            }
            finally { syncing = false; }
            UpdateDisplay();
        }
        protected override void UpdateDisplay()
        {
            syncing = true;
            try { Spin.Value = Math.Max(Spin.Minimum, Math.Min(Spin.Maximum, Value)); } finally { syncing = false; }
        }
        public override object EditValue { get => editValue; set { if (value != null && !(value is DBNull)) value = Convert.ToDecimal(value); SetEditValue(value, false); } }
        public decimal Value { get => editValue == null || editValue is DBNull ? 0m : Convert.ToDecimal(editValue); set => EditValue = value; }
        public override string Text { get => Spin.Text; set => EditValue = decimal.TryParse(value, out var d) ? d : 0m; }
    }

    public class MemoEdit : TextEdit
    {
        protected override Control CreateInner() => new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical, WordWrap = true };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        protected override void ApplyProperties() { base.ApplyProperties(); if (Box is TextBox t) t.ScrollBars = Properties.ScrollBars; }
    }

    /// <summary>Check box; EditValue is the bool checked state. Boxes of one RadioGroupIndex act as radio buttons.</summary>
    public class CheckEdit : BaseEdit
    {
        readonly CheckBox box = new CheckBox();
        public CheckEdit()
        {
            Host(box); editValue = false;
            box.CheckedChanged += (s, e) => { if (!syncing && SetEditValue(box.Checked, true)) AfterCheck(); };
            ApplyProperties();
        }
        void AfterCheck()
        {
            if (box.Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
                foreach (Control c in Parent.Controls) if (c != this && c is CheckEdit o && o.Properties.RadioGroupIndex == Properties.RadioGroupIndex) o.Checked = false;
            box.AutoCheck = !Properties.ReadOnly && !(Properties.RadioGroupIndex >= 0 && box.Checked);
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            box.Text = Properties.Caption;
            box.AutoCheck = !Properties.ReadOnly && !(Properties.RadioGroupIndex >= 0 && box.Checked);
        }
        protected override void UpdateDisplay()
        {
            syncing = true;
            try { box.Checked = IsChecked(editValue); } finally { syncing = false; }
            box.AutoCheck = !Properties.ReadOnly && !(Properties.RadioGroupIndex >= 0 && box.Checked);
        }
        static bool IsChecked(object v)
        {
            if (v == null || v is DBNull) return false;
            if (v is bool b) return b;
            if (bool.TryParse(v.ToString(), out b)) return b;
            try { return Convert.ToDecimal(v) != 0m; } catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { return false; }
        }
        public bool Checked
        {
            get => box.Checked;
            set { if (value == box.Checked && IsChecked(editValue) == value) return; if (SetEditValue(value, false)) AfterCheck(); }
        }
        public override string Text { get => Properties.Caption; set => Properties.Caption = value; }
        public event EventHandler CheckedChanged;
    }

    /// <summary>Radio buttons built from Properties.Items; EditValue is the chosen item's Value.</summary>
    public class RadioGroup : BaseEdit
    {
        readonly FlowLayoutPanel panel = new FlowLayoutPanel();
        public RadioGroup() { Host(panel); ApplyProperties(); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            var items = Properties.Items;
            panel.SuspendLayout(); panel.Controls.Clear();
            for (int i = 0; i < items.Count; i++)
            {
                int idx = i;
                var rb = new RadioButton { Text = items[i].Description, Enabled = !Properties.ReadOnly, AutoSize = true };
                rb.CheckedChanged += (s, e) => { if (!syncing && rb.Checked) SetEditValue(items[idx].Value, true); };
                panel.Controls.Add(rb);
            }
            panel.ResumeLayout();
            UpdateDisplay();
        }
        protected override void UpdateDisplay()
        {
            syncing = true;
            try { int sel = Properties.Items.IndexOfValue(editValue); for (int i = 0; i < panel.Controls.Count; i++) ((RadioButton)panel.Controls[i]).Checked = i == sel; }
            finally { syncing = false; }
        }
    }

    /// <summary>Picture box; EditValue is an Image or the image file's bytes.</summary>
    public class PictureEdit : BaseEdit
    {
        /// <summary>
        /// This stub offers no context menu for loading, saving or clearing the image, unlike the
        /// DevExpress PictureEdit, so the picture changes only through EditValue.
        /// </summary>
        readonly PictureBox pic = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom };
        public PictureEdit() { Host(pic); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;
        protected override void UpdateDisplay()
        {
            if (editValue is Image img) pic.Image = img;
            else if (editValue is byte[] bytes && bytes.Length > 0) { try { pic.Image = Image.FromStream(new MemoryStream(bytes)); } catch (ArgumentException) { pic.Image = null; } }
            else pic.Image = null;
        }
    }

    public class ProgressBarControl : BaseEdit
    {
        readonly ProgressBar bar = new ProgressBar();
        public ProgressBarControl() { Host(bar); editValue = 0; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemProgressBar();
        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;
        /// <summary>
        /// The value is clamped to the WinForms bar's default range of 0 to 100. This stub reads no
        /// minimum or maximum from Properties, while DevExpress takes the range from
        /// Properties.Minimum and Properties.Maximum.
        /// </summary>
        protected override void UpdateDisplay() { bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, editValue == null || editValue is DBNull ? 0 : Convert.ToInt32(editValue))); }
    }
    public class MarqueeProgressBarControl : BaseEdit
    {
        public MarqueeProgressBarControl() { Host(new ProgressBar { Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 100 }); }
        protected override void ApplyProperties() { base.ApplyProperties(); ((ProgressBar)Inner).Style = Properties.Stopped ? ProgressBarStyle.Blocks : ProgressBarStyle.Marquee; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMarqueeProgressBar();
        public new RepositoryItemMarqueeProgressBar Properties => (RepositoryItemMarqueeProgressBar)base.Properties;
    }

    /// <summary>Link-styled editor; a click raises OpenLink and, unless handled, starts the link.</summary>
    public class HyperLinkEdit : ButtonEdit
    {
        public HyperLinkEdit() { ((LinkLabel)Box).LinkClicked += (s, e) => OpenLinkNow(); }
        protected override bool ShowButton(EditorButton b) => !b.IsDropDown;
        protected override string RawDisplayText(object v) => !string.IsNullOrEmpty(Properties.Caption) ? Properties.Caption : base.RawDisplayText(v);
        protected override Control CreateInner() => new LinkLabel { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemHyperLinkEdit();
        public new RepositoryItemHyperLinkEdit Properties => (RepositoryItemHyperLinkEdit)base.Properties;
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (!(Box is LinkLabel l)) return;
            l.Image = Properties.Image; l.ImageAlign = ContentAlignment.MiddleLeft; l.Padding = new Padding(Properties.Image != null ? Properties.Image.Width + 2 : 0, 0, 0, 0);
            UpdateDisplay();
        }
        void OpenLinkNow()
        {
            var a = new OpenLinkEventArgs(editValue ?? Text);
            OpenLink?.Invoke(this, a);
            string target = Convert.ToString(a.EditValue);
            if (!a.Handled && !string.IsNullOrEmpty(target)) { try { System.Diagnostics.Process.Start(target); } catch (Exception ex) when (ex is Win32Exception || ex is InvalidOperationException || ex is FileNotFoundException) { } }
        }
        public event OpenLinkEventHandler OpenLink;
    }

    /// <summary>Editor whose drop-down is a grid (Properties.View) over Properties.DataSource; EditValue is the picked row's ValueMember.</summary>
    public class GridLookUpEdit : PopupBaseEdit
    {
        readonly XtraGrid.GridControl grid = new XtraGrid.GridControl();
        ToolStripDropDown drop;
        XtraGrid.Views.Grid.GridView boundView;
        public GridLookUpEdit()
        {
            Box.KeyDown += (s, e) => { if ((e.KeyCode == Keys.Down && e.Alt) || e.KeyCode == Keys.F4) ShowPopup(); else if (e.KeyCode == Keys.Enter) AcceptText(); };
            Box.Leave += (s, e) => AcceptText();
            Box.DoubleClick += (s, e) => { if (Properties.TextEditStyle != TextEditStyles.Standard) ShowPopup(); };
            ApplyProperties();
        }
        protected override bool ShowButton(EditorButton b) => true;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemGridLookUpEdit();
        public new RepositoryItemGridLookUpEdit Properties => (RepositoryItemGridLookUpEdit)base.Properties;
        public event ProcessNewValueEventHandler ProcessNewValue;
        protected override void OnInnerTextChanged() { if (!syncing) OnTextChanged(EventArgs.Empty); }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (grid == null) return;
            var v = Properties.View;
            if (boundView != v) { boundView = v; grid.MainView = v; v.DoubleClick += (s, e) => Pick(); v.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Pick(); }; }
            if (grid.DataSource != Properties.DataSource) grid.DataSource = Properties.DataSource;
            if (Box is TextBox t) t.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;
            UpdateDisplay();
        }
        protected override string RawDisplayText(object v)
        {
            int h = FindRow(v);
            if (h >= 0 && !string.IsNullOrEmpty(Properties.DisplayMember)) return Convert.ToString(Properties.View.GetRowCellValue(h, Properties.DisplayMember));
            return v == null || v is DBNull ? Properties.NullText : Convert.ToString(v);
        }
        int FindRow(object v)
        {
            if (v == null || v is DBNull || grid == null) return -1;
            var view = Properties.View;
            for (int i = 0; i < view.RowCount; i++)
            {
                object rv = KeyOf(i);
                if (Equals(rv, v) || (rv != null && Convert.ToString(rv) == Convert.ToString(v))) return i;
            }
            return -1;
        }
        int FindText(string text)
        {
            var view = Properties.View; string dm = Properties.DisplayMember;
            if (string.IsNullOrEmpty(dm)) return -1;
            for (int i = 0; i < view.RowCount; i++) if (Convert.ToString(view.GetRowCellValue(i, dm)) == text) return i;
            return -1;
        }
        object KeyOf(int h) => string.IsNullOrEmpty(Properties.ValueMember) ? Properties.View.GetRow(h) : Properties.View.GetRowCellValue(h, Properties.ValueMember);
        /// <summary>Text typed into a Standard editor: a row with that display text is chosen; other text goes to ProcessNewValue.</summary>
        void AcceptText()
        {
            if (Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard || !(Box is TextBox t) || t.ReadOnly) return;
            string text = t.Text;
            if (text == FormatValue(editValue)) return;
            if (text.Length == 0) { SetEditValue(null, false); return; }
            int h = FindText(text);
            if (h < 0)
            {
                var old = editValue;
                SetEditValue(text, true);
                var a = new ProcessNewValueEventArgs(text); ProcessNewValue?.Invoke(this, a);
                if (!Equals(editValue, text)) { UpdateDisplay(); return; }
                if (a.Handled) { grid.MainView?.RefreshData(); h = FindText(text); }
                if (h < 0) { SetEditValue(old, false); return; }
            }
            SetEditValue(KeyOf(h), false);
        }
        void Pick()
        {
            int h = Properties.View.FocusedRowHandle;
            if (h < 0) return;
            drop?.Close();
            SetEditValue(KeyOf(h), false);
            Box.Focus();
        }
        internal void ShowPopup()
        {
            if (Properties.ReadOnly || !Enabled) return;
            if (drop == null)
            {
                drop = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = true };
                drop.Items.Add(new ToolStripControlHost(grid) { Padding = Padding.Empty, Margin = Padding.Empty, AutoSize = false });
            }
            int w = Properties.View.Columns.Where(c => c.Visible).Sum(c => c.Width) + 30;
            var size = Properties.PopupFormSize.IsEmpty ? new Size(Math.Max(Width, Math.Min(700, w)), 250) : Properties.PopupFormSize;
            grid.Size = size; drop.Items[0].Size = size;
            int row = FindRow(editValue); if (row >= 0) Properties.View.FocusedRowHandle = row;
            drop.Show(this, new Point(0, Height));
            grid.Focus();
        }
    }
}
