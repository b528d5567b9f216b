// Stand-in for DevExpress (DevExpress.XtraEditors.Controls, .Mask, .Drawing, .Columns, .DXErrorProvider): enums, editor buttons, item collections, event args.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, SpinRight, SpinLeft, SpinUp, SpinDown, OK, Plus, Minus, Redo, Undo, Delete, Search, Clear, Separator, DropDown }
    public enum ProgressViewStyle { Broken, Solid }

    public class EditorButton
    {
        readonly string caption = ""; readonly bool visible = true, enabled = true; readonly Image image; readonly int width = -1;
        internal readonly ButtonPredefines Kind;
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption) { Kind = kind; this.caption = caption ?? ""; }
        /// <summary>
        /// The isLeft and imageAlignment arguments are ignored in this stub, unlike DevExpress,
        /// where isLeft puts the button at the editor's left edge and imageAlignment places its
        /// image.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, HorzAlignment imageAlignment, Image image)
        { Kind = kind; this.caption = caption ?? ""; this.width = width; this.enabled = enabled; this.visible = visible; this.image = image; }
        internal bool IsDropDown => Kind == ButtonPredefines.Combo || Kind == ButtonPredefines.DropDown;
        /// <summary>A plain Button showing this editor button.</summary>
        internal System.Windows.Forms.Button CreateView()
        {
            string text = caption;
            if (text.Length == 0 && image == null)
                switch (Kind)
                {
                    case ButtonPredefines.Close: case ButtonPredefines.Delete: case ButtonPredefines.Clear: text = "×"; break;
                    case ButtonPredefines.Right: case ButtonPredefines.SpinRight: text = ">"; break;
                    case ButtonPredefines.Left: case ButtonPredefines.SpinLeft: text = "<"; break;
                    case ButtonPredefines.Up: case ButtonPredefines.SpinUp: text = "▲"; break;
                    case ButtonPredefines.Down: case ButtonPredefines.SpinDown: case ButtonPredefines.Combo: case ButtonPredefines.DropDown: text = "▼"; break;
                    case ButtonPredefines.Plus: text = "+"; break;
                    case ButtonPredefines.Minus: text = "-"; break;
                    case ButtonPredefines.OK: text = "OK"; break;
                    case ButtonPredefines.Search: text = "?"; break;
                    default: text = "..."; break;
                }
            var b = new TextButton { Text = text, Image = image, Enabled = enabled, Visible = visible, Height = 20, Margin = System.Windows.Forms.Padding.Empty, TabStop = false };
            b.Width = width > 0 ? width + 4 : Math.Max(22, System.Windows.Forms.TextRenderer.MeasureText(text, b.Font).Width + 8);
            return b;
        }
    }

    public class NotifyingCollection<T> : Collection<T>
    {
        internal Action Changed;
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
        public void AddRange(T[] items) { var c = Changed; Changed = null; foreach (var i in items) Add(i); Changed = c; Changed?.Invoke(); }
    }
    public class EditorButtonCollection : NotifyingCollection<EditorButton> { }
    public class ComboBoxItemCollection : NotifyingCollection<object>
    {
        public new int Add(object item) { base.Add(item); return Count - 1; }
        public void AddRange(System.Collections.ICollection items) { var c = Changed; Changed = null; foreach (var i in items) base.Add(i); Changed = c; Changed?.Invoke(); }
    }
    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        /// <summary>
        /// Value and Description are internal read-only fields in this stub, unlike DevExpress,
        /// where they are public properties that callers can read and set.
        /// </summary>
        internal readonly object Value; internal readonly string Description;
    }
    public class RadioGroupItemCollection : NotifyingCollection<RadioGroupItem>
    {
        internal int IndexOfValue(object value) { for (int i = 0; i < Count; i++) if (Equals(this[i].Value, value) || (this[i].Value != null && value != null && this[i].Value.ToString() == value.ToString())) return i; return -1; }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        internal ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
    public class ChangingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Only the new value is carried in this stub, while the DevExpress ChangingEventArgs also
        /// exposes the previous value as OldValue.
        /// </summary>
        internal ChangingEventArgs(object newValue) { NewValue = newValue; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
    public class OpenLinkEventArgs : EventArgs
    {
        internal OpenLinkEventArgs(object editValue) { EditValue = editValue; }
        /// <summary>
        /// EditValue and Handled are internal fields here, unlike DevExpress, where they are public
        /// properties that a handler uses to change the link that opens or to mark the event as
        /// handled.
        /// </summary>
        internal object EditValue; internal bool Handled;
    }
    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);
    public class ProcessNewValueEventArgs : EventArgs
    {
        internal ProcessNewValueEventArgs(object displayValue) { DisplayValue = displayValue; }
        public object DisplayValue { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void ProcessNewValueEventHandler(object sender, ProcessNewValueEventArgs e);
    public class CustomDisplayTextEventArgs : EventArgs
    {
        internal CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public enum StringId { XtraMessageBoxOkButtonText, XtraMessageBoxCancelButtonText, XtraMessageBoxYesButtonText, XtraMessageBoxNoButtonText }
    /// <summary>Interface texts of the editors; a derived class made active by assigning Active supplies its own.</summary>
    public class Localizer
    {
        public static Localizer Active { get; set; } = new Localizer();
        public virtual string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                case StringId.XtraMessageBoxOkButtonText: return "OK";
                case StringId.XtraMessageBoxCancelButtonText: return "Cancel";
                case StringId.XtraMessageBoxYesButtonText: return "Yes";
                case StringId.XtraMessageBoxNoButtonText: return "No";
                default: return "";
            }
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties { public string EditMask { get; set; } = ""; }
}

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>Present so that the namespace resolves.</summary>
    public class ControlGraphicsInfoArgs { }
}

namespace DevExpress.XtraEditors.Columns
{
    /// <summary>Present so that the namespace resolves.</summary>
    public class LookUpColumnInfo { }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Present so that the namespace resolves.</summary>
    public class DXErrorProvider { }
}
