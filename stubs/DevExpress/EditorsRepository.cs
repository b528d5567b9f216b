// Stand-in for DevExpress (DevExpress.XtraEditors.Repository): editor settings ("Properties") objects; changes are pushed to the owning editor.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal Action Changed;
        protected void OnChanged() => Changed?.Invoke();
        bool readOnly; string nullText = "";
        public RepositoryItem() { Appearance.Changed += (s, e) => OnChanged(); }
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnChanged(); } }
        public bool AutoHeight { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public string NullText { get => nullText; set { nullText = value ?? ""; OnChanged(); } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// This stub's BeginInit is empty, unlike DevExpress, where BeginInit holds back change
        /// notifications until EndInit. Here each setter that calls OnChanged still notifies the
        /// owner during initialization, and EndInit then sends one more notification.
        /// </summary>
        public void BeginInit() { }
        public virtual void EndInit() { OnChanged(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength; char passwordChar;
        public int MaxLength { get => maxLength; set { maxLength = value; OnChanged(); } }
        public char PasswordChar { get => passwordChar; set { passwordChar = value; OnChanged(); } }
        public MaskProperties Mask { get; } = new MaskProperties();
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles style;
        public RepositoryItemButtonEdit() { Buttons.Changed = OnChanged; }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => style; set { style = value; OnChanged(); } }
        /// <summary>As DevExpress does once loaded: an editor given no buttons gets its default one.</summary>
        internal void EnsureDefaultButton() { if (Buttons.Count == 0 && !(this is RepositoryItemSpinEdit) && !(this is RepositoryItemHyperLinkEdit)) Buttons.Add(new EditorButton(this is RepositoryItemPopupBase ? ButtonPredefines.Combo : ButtonPredefines.Ellipsis)); }
        public override void EndInit() { EnsureDefaultButton(); base.EndInit(); }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit { public Size PopupFormSize { get; set; } }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        int dropDownRows = 7;
        public RepositoryItemComboBox() { Items.Changed = OnChanged; }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get => dropDownRows; set { dropDownRows = value; OnChanged(); } }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemButtonEdit VistaTimeProperties { get; } = new RepositoryItemButtonEdit();
    }

    public class RepositoryItemCalcEdit : RepositoryItemPopupBase
    {
        /// <summary>Decimal places kept: the value is rounded to them when the editor is left.</summary>
        public int Precision { get; set; } = 6;
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal min, max; bool isFloat = true;
        public decimal MinValue { get => min; set { min = value; OnChanged(); } }
        public decimal MaxValue { get => max; set { max = value; OnChanged(); } }
        public bool IsFloatValue { get => isFloat; set { isFloat = value; OnChanged(); } }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        ScrollBars scroll = ScrollBars.Vertical;
        public ScrollBars ScrollBars { get => scroll; set { scroll = value; OnChanged(); } }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = ""; int radioGroup = -1;
        public string Caption { get => caption; set { caption = value ?? ""; OnChanged(); } }
        public int RadioGroupIndex { get => radioGroup; set { radioGroup = value; OnChanged(); } }
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemPopupBase
    {
        object dataSource; string display = "", valueMember = ""; XtraGrid.Views.Grid.GridView view;
        public object DataSource { get => dataSource; set { dataSource = value; OnChanged(); } }
        public string DisplayMember { get => display; set { display = value ?? ""; OnChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; OnChanged(); } }
        /// <summary>Off: typed text is not completed from the list (the stand-in never completes).</summary>
        public bool AutoComplete { get; set; } = true;
        public XtraGrid.Views.Grid.GridView View { get => view ?? (view = new XtraGrid.Views.Grid.GridView()); set { view = value; OnChanged(); } }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        string caption;
        public Image Image { get; set; }
        /// <summary>Text shown instead of the link value.</summary>
        public string Caption { get => caption; set { caption = value; OnChanged(); } }
    }

    /// <summary>
    /// This stub has no settings of its own, unlike the DevExpress picture editor, whose properties
    /// include options such as SizeMode.
    /// </summary>
    public class RepositoryItemPictureEdit : RepositoryItem { }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.Changed = OnChanged; }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public bool ShowTitle { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
    }
    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        bool stopped;
        public bool Stopped { get => stopped; set { stopped = value; OnChanged(); } }
    }
}
