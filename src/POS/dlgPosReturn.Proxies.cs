/*
 * Gives the return dialog's code static helpers that each carry out one WinForms or DevExpress
 * step on objects passed in as plain object references. Most helpers cast their object arguments
 * to the concrete type they need and then do exactly one thing: read or write a property,
 * subscribe a handler, add an array to a collection, or forward to another dialog or utility. A
 * wrong runtime type throws InvalidCastException at the cast, before any member is touched. No
 * helper keeps state of its own, so the order of calls matters only as far as the target objects
 * require it.
 */
namespace obriTro.POS {
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using ZalneNex.Dev;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using obriTro.Data.Model;
    using obriTro.Member;

    public partial class dlgPosReturn : XtraForm {
        /// <summary>
        /// Hands the argument to dlgMemberPwd.Show as a MemberInfo and returns its bool unchanged.
        /// NoInlining, used on every helper here, keeps the JIT from folding the body into its
        /// caller, so each helper stays a separate frame in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ShowMemberPwd(object e) { return dlgMemberPwd.Show((MemberInfo) e);}
        /// <summary>
        /// Both arguments must be strings or null, because a cast never converts through ToString.
        /// string.Concat treats null as empty, so ("A", null) gives "A". The result comes back as
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object e, object f) { return string.Concat((string) e, (string) f);}
        /// <summary>
        /// Reads the calculator editor's current Value as a decimal, the type that DecimalNotEqual
        /// and DecimalToDouble take.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetCalcValue(object e) { return ((CalcEdit) e).Value;}
        /// <summary>
        /// The explicit conversion rounds to the nearest double, so 0.1m turns into the closest
        /// binary value and not exactly one tenth. Keep exact amount comparisons on the decimal
        /// side.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double DecimalToDouble(decimal e) { return (double) e;}
        /// <summary>
        /// Passes the editor to DevFunc.Round and returns that call's bool untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RoundCalcEdit(object e) { return DevFunc.Round((CalcEdit) e);}
        /// <summary>
        /// Decimal equality ignores scale, so 1.0m against 1.00m returns false, while 1.00m against
        /// 1.01m returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DecimalNotEqual(decimal e, decimal f) { return (e != f);}
        /// <summary>
        /// Both text arguments go through string casts, so null passes through. bIsSaling is
        /// forwarded as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ShowPosMemo(object e, bool bIsSaling, object f) { return dlgPosMemo.Show((string) e, bIsSaling, (string) f);}
        /// <summary>
        /// Returns the shared DevColumnConfig.Instance typed as object. InitGridColumnConfig
        /// expects that same object as its first argument and casts it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnConfigInstance() { return DevColumnConfig.Instance;}
        /// <summary>
        /// Returns the control's Name as object. A null argument throws NullReferenceException on
        /// the member access.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlName(object e) { return ((Control) e).Name;}
        /// <summary>
        /// Argument order is config object, grid view, context menu, then string key. All four
        /// casts run before InitGridColumnConfig is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitGridColumnConfig(object e, object f, object m, object o) { ((DevColumnConfig) e).InitGridColumnConfig((DevExpress.XtraGrid.Views.Base.BaseView) f, (ContextMenuStrip) m, (string) o);}
        /// <summary>
        /// Uses +=, so calling this twice with the same handler registers it twice, and it then
        /// runs twice on each size change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSizeChanged(object e, object f) { ((Control) e).SizeChanged += (EventHandler) f;}
        /// <summary>
        /// Returns the current Height, which is read together with SetControlHeight below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlHeight(object e) { return ((Control) e).Height;}
        /// <summary>
        /// WinForms clamps the assigned height to the control's MinimumSize and MaximumSize, so
        /// reading it back can give a different value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlHeight(object e, int f) { ((Control) e).Height = f;}
        /// <summary>
        /// Same multicast rule as AddSizeChanged: each call adds another subscription to the item's
        /// Click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItemClick(object e, object f) { ((ToolStripItem) e).Click += (EventHandler) f;}
        /// <summary>
        /// A static member of dlgPosReturn may call the protected Dispose(bool) on any instance of
        /// that type. Passing true asks for managed resources to be released as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object e, bool f) { ((dlgPosReturn) e).Dispose(f);}
        /// <summary>
        /// Through ISupportInitialize the component holds back its internal processing until the
        /// matching EndInit call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitComponent(object e) { ((ISupportInitialize) e).BeginInit();}
        /// <summary>
        /// SuspendLayout nests, so each call must be balanced by a ResumeLayout before layout logic
        /// runs again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object e) { ((Control) e).SuspendLayout();}
        /// <summary>
        /// Returns the editor's repository settings object. Cast the result to the matching
        /// RepositoryItem type before configuring it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboBoxProperties(object e) { return ((ComboBoxEdit) e).Properties;}
        /// <summary>
        /// The result is what GetEditorButtons expects as its argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtonEditProperties(object e) { return ((ButtonEdit) e).Properties;}
        /// <summary>
        /// The result is what SetCheckCaption and SetRadioGroupIndex cast back to
        /// RepositoryItemCheckEdit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCheckEditProperties(object e) { return ((CheckEdit) e).Properties;}
        /// <summary>
        /// Returns the calculator editor's settings as object, for the appearance helpers that cast
        /// it to RepositoryItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCalcEditProperties(object e) { return ((CalcEdit) e).Properties;}
        /// <summary>
        /// Same nesting rule as SuspendControlLayout, applied to the form itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendFormLayout(object e) { ((XtraForm) e).SuspendLayout();}
        /// <summary>
        /// Returns the child collection that AddControl takes as its first argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object e) { return ((Control) e).Controls;}
        /// <summary>
        /// Adding a control that already belongs to another collection moves it out of its old
        /// parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object e, object f) { ((Control.ControlCollection) e).Add((Control) f);}
        /// <summary>
        /// Docking overrides Location and, depending on the style, Size as well, so these setters
        /// interact.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object e, DockStyle f) { ((Control) e).Dock = f;}
        /// <summary>
        /// The location is in the parent's client coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object e, Point f) { ((Control) e).Location = f;}
        /// <summary>
        /// Sets the control's Name from a string cast. The value is read back by GetControlName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object e, object f) { ((Control) e).Name = (string) f;}
        /// <summary>
        /// Size is a value type, so the Size passed in is copied into the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object e, Size f) { ((Control) e).Size = f;}
        /// <summary>
        /// TabIndex orders keyboard focus among siblings in the same parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object e, int f) { ((Control) e).TabIndex = f;}
        /// <summary>
        /// With this set, pressing Enter in the editor moves focus to the next control in tab
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnterMoveNextControl(object e, bool f) { ((TextEdit) e).EnterMoveNextControl = f;}
        /// <summary>
        /// The second argument must implement IDXMenuManager, or the interface cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMenuManager(object e, object f) { ((BaseEdit) e).MenuManager = (DevExpress.Utils.Menu.IDXMenuManager) f;}
        /// <summary>
        /// Needs a RepositoryItemButtonEdit, such as the result of GetButtonEditProperties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditorButtons(object e) { return ((RepositoryItemButtonEdit) e).Buttons;}
        /// <summary>
        /// Adds the whole EditorButton array in one call and keeps its order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEditorButtons(object e, object f) { ((EditorButtonCollection) e).AddRange((EditorButton[]) f);}
        /// <summary>
        /// Sets the tooltip item's Text from a string cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipItemText(object e, object f) { ((ToolTipItem) e).Text = (string) f;}
        /// <summary>
        /// Returns the SuperToolTip's item collection, which AddToolTipItem takes as its first
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSuperToolTipItems(object e) { return ((SuperToolTip) e).Items;}
        /// <summary>
        /// Returns the index at which the collection placed the item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddToolTipItem(object e, object f) { return ((ToolTipItemCollection) e).Add((BaseToolTipItem) f);}
        /// <summary>
        /// Attaches the rich tooltip to a DevExpress BaseControl. Bar items use SetBarItemSuperTip
        /// instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSuperTip(object e, object f) { ((BaseControl) e).SuperTip = (SuperToolTip) f;}
        /// <summary>
        /// Returns the manager's Bars collection, which AddBars fills.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBars(object e) { return ((BarManager) e).Bars;}
        /// <summary>
        /// The array must be typed Bar[], because an object[] holding Bars fails the array cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddBars(object e, object f) { ((Bars) e).AddRange((Bar[]) f);}
        /// <summary>
        /// Returns the manager's dock controls, which AddDockControl fills.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDockControls(object e) { return ((BarManager) e).DockControls;}
        /// <summary>
        /// Returns the index that the collection assigns to the added dock control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddDockControl(object e, object f) { return ((DevExpress.XtraBars.Helpers.Docking.BarDockControls) e).Add((BarDockControl) f);}
        /// <summary>
        /// Binds the manager to the control that hosts its bars.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarManagerForm(object e, object f) { ((BarManager) e).Form = (Control) f;}
        /// <summary>
        /// Returns the manager's item collection, which AddBarItems fills.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBarItems(object e) { return ((BarManager) e).Items;}
        /// <summary>
        /// The array must be typed BarItem[], for the same reason as AddBars.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddBarItems(object e, object f) { ((BarItems) e).AddRange((BarItem[]) f);}
        /// <summary>
        /// Stores the manager's MaxItemId as given. Nothing here checks it against the ids set
        /// through SetBarItemId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaxItemId(object e, int f) { ((BarManager) e).MaxItemId = f;}
        /// <summary>
        /// Marks the given Bar as the manager's status bar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStatusBar(object e, object f) { ((BarManager) e).StatusBar = (Bar) f;}
        /// <summary>
        /// Sets the bar's BarName from a string cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarName(object e, object f) { ((Bar) e).BarName = (string) f;}
        /// <summary>
        /// Limits which edges the bar may be docked to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCanDockStyle(object e, BarCanDockStyle f) { ((Bar) e).CanDockStyle = f;}
        /// <summary>
        /// Sets the bar's column within its dock row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDockCol(object e, int f) { ((Bar) e).DockCol = f;}
        /// <summary>
        /// Sets the row the bar sits in within its dock site.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDockRow(object e, int f) { ((Bar) e).DockRow = f;}
        /// <summary>
        /// Sets the edge the bar is docked to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarDockStyle(object e, BarDockStyle f) { ((Bar) e).DockStyle = f;}
        /// <summary>
        /// Returns the bar's link persistence list, which AddLinksPersistInfo fills.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLinksPersistInfo(object e) { return ((Bar) e).LinksPersistInfo;}
        /// <summary>
        /// Adds the links in array order, and that order is the order the links appear on the bar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinksPersistInfo(object e, object f) { ((LinksInfo) e).AddRange((LinkPersistInfo[]) f);}
        /// <summary>
        /// Returns the bar's options object, which the three setters below cast back to BarOptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsBar(object e) { return ((Bar) e).OptionsBar;}
        /// <summary>
        /// Turns the bar's quick customization on or off.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowQuickCustomization(object e, bool f) { ((BarOptions) e).AllowQuickCustomization = f;}
        /// <summary>
        /// Controls whether the bar draws its drag border.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDrawDragBorder(object e, bool f) { ((BarOptions) e).DrawDragBorder = f;}
        /// <summary>
        /// Controls whether the bar stretches over its whole dock row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseWholeRow(object e, bool f) { ((BarOptions) e).UseWholeRow = f;}
        /// <summary>
        /// Sets the bar's caption text from a string cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarText(object e, object f) { ((Bar) e).Text = (string) f;}
        /// <summary>
        /// Sets the border style drawn around a bar item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarItemBorder(object e, BorderStyles f) { ((BarItem) e).Border = f;}
        /// <summary>
        /// Returns the resource image as object. SetBarItemGlyph casts it back to Image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppIcon16() { return global::obriTro.Properties.Resources.app_16;}
        /// <summary>
        /// Sets the item's glyph image from an Image cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarItemGlyph(object e, object f) { ((BarItem) e).Glyph = (Image) f;}
        /// <summary>
        /// Sets the item's Id as given, with no check for duplicates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarItemId(object e, int f) { ((BarItem) e).Id = f;}
        /// <summary>
        /// The argument must already be a BarShortcut, because a Keys value fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemShortcut(object e, object f) { ((BarItem) e).ItemShortcut = (BarShortcut) f;}
        /// <summary>
        /// Sets the item's Name from a string cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarItemName(object e, object f) { ((BarItem) e).Name = (string) f;}
        /// <summary>
        /// Chooses how the item paints its caption and glyph.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPaintStyle(object e, BarItemPaintStyle f) { ((BarItem) e).PaintStyle = f;}
        /// <summary>
        /// Attaches a rich tooltip to a bar item, in contrast to SetControlSuperTip for controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarItemSuperTip(object e, object f) { ((BarItem) e).SuperTip = (SuperToolTip) f;}
        /// <summary>
        /// The handler must be an ItemClickEventHandler. A plain EventHandler throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCheckedChanged(object e, object f) { ((BarCheckItem) e).CheckedChanged += (ItemClickEventHandler) f;}
        /// <summary>
        /// Sets how the static item sizes itself, which bears on the width given through
        /// SetBarItemWidth.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStaticItemAutoSize(object e, BarStaticItemSize f) { ((BarStaticItem) e).AutoSize = f;}
        /// <summary>
        /// Aligns the static item's text within its area.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStaticItemTextAlignment(object e, StringAlignment f) { ((BarStaticItem) e).TextAlignment = f;}
        /// <summary>
        /// Sets the item's Width as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarItemWidth(object e, int f) { ((BarItem) e).Width = f;}
        /// <summary>
        /// Allows or blocks HTML tags in the control's tooltip text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowHtmlTextInToolTip(object e, DefaultBoolean f) { ((BaseControl) e).AllowHtmlTextInToolTip = f;}
        /// <summary>
        /// Anchored edges keep their distance to the parent when the parent resizes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object e, AnchorStyles f) { ((Control) e).Anchor = f;}
        /// <summary>
        /// Returns the label's AppearanceObject, for SetAppearanceFont and SetAppearanceImage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLabelAppearance(object e) { return ((LabelControl) e).Appearance;}
        /// <summary>
        /// DevExpress applies an appearance value only where the matching Use flag is set, so pair
        /// this with SetUseFont.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceFont(object e, object f) { ((AppearanceObject) e).Font = (Font) f;}
        /// <summary>
        /// Returns the help image resource as object. SetAppearanceImage casts it back to Image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHelpImage16() { return global::obriTro.Properties.Resources.help_example16;}
        /// <summary>
        /// Takes effect together with SetUseImage on the same appearance's options.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceImage(object e, object f) { ((AppearanceObject) e).Image = (Image) f;}
        /// <summary>
        /// Returns the flag set that SetUseFont, SetUseImage and SetUseTextOptions write to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceOptions(object e) { return ((AppearanceObject) e).Options;}
        /// <summary>
        /// Marks the appearance's Font as one that is applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseFont(object e, bool f) { ((AppearanceOptions) e).UseFont = f;}
        /// <summary>
        /// Marks the appearance's Image as one that is applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseImage(object e, bool f) { ((AppearanceOptions) e).UseImage = f;}
        /// <summary>
        /// Places the label image relative to its text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageAlignToText(object e, ImageAlignToText f) { ((LabelControl) e).ImageAlignToText = f;}
        /// <summary>
        /// Allows or blocks HTML in the SuperToolTip's text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSuperToolTipAllowHtmlText(object e, DefaultBoolean f) { ((SuperToolTip) e).AllowHtmlText = f;}
        /// <summary>
        /// Sets the input method mode of the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImeMode(object e, System.Windows.Forms.ImeMode f) { ((Control) e).ImeMode = f;}
        /// <summary>
        /// Returns the repository item's appearance, for text alignment on editors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRepositoryItemAppearance(object e) { return ((RepositoryItem) e).Appearance;}
        /// <summary>
        /// Without this flag, the HAlignment set through GetTextOptions is not applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseTextOptions(object e, bool f) { ((AppearanceOptions) e).UseTextOptions = f;}
        /// <summary>
        /// Returns the appearance's TextOptions, which SetHAlignment casts back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextOptions(object e) { return ((AppearanceObject) e).TextOptions;}
        /// <summary>
        /// Sets the horizontal text alignment on the TextOptions object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHAlignment(object e, HorzAlignment f) { ((TextOptions) e).HAlignment = f;}
        /// <summary>
        /// The value is passed with no cast, so any type the editor accepts, including null, goes
        /// straight through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditValue(object e, object f) { ((BaseEdit) e).EditValue = f;}
        /// <summary>
        /// Sets the caption text on check editor settings from a string cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckCaption(object e, object f) { ((RepositoryItemCheckEdit) e).Caption = (string) f;}
        /// <summary>
        /// Check editors that share a nonzero group index act as a radio group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioGroupIndex(object e, int f) { ((RepositoryItemCheckEdit) e).RadioGroupIndex = f;}
        /// <summary>
        /// With false, the editor is skipped when the user moves focus with Tab.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditTabStop(object e, bool f) { ((BaseEdit) e).TabStop = f;}
        /// <summary>
        /// Lets the label's text contain HTML tags.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowHtmlString(object e, bool f) { ((LabelControl) e).AllowHtmlString = f;}
        /// <summary>
        /// Chooses how the label resizes itself to fit its text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelAutoSizeMode(object e, LabelAutoSizeMode f) { ((LabelControl) e).AutoSizeMode = f;}
        /// <summary>
        /// Reads Appearance through BaseStyleControl, so it works for any control that derives from
        /// that type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleControlAppearance(object e) { return ((BaseStyleControl) e).Appearance;}
        /// <summary>
        /// Clicking a button that carries a DialogResult closes a modal form with that result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonDialogResult(object e, DialogResult f) { ((BaseButton) e).DialogResult = f;}
        /// <summary>
        /// Same multicast rule as AddSizeChanged: each call adds another subscription to Click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlClick(object e, object f) { ((Control) e).Click += (EventHandler) f;}
        /// <summary>
        /// The menu strip must be a ContextMenuStrip, or the cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuStrip(object e, object f) { ((Control) e).ContextMenuStrip = (ContextMenuStrip) f;}
        /// <summary>
        /// The view must derive from BaseView.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMainView(object e, object f) { ((GridControl) e).MainView = (DevExpress.XtraGrid.Views.Base.BaseView) f;}
        /// <summary>
        /// Returns the grid's view collection, which AddViews fills.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetViewCollection(object e) { return ((GridControl) e).ViewCollection;}
        /// <summary>
        /// Registers every view in the array with the grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddViews(object e, object f) { ((DevExpress.XtraGrid.Repository.ViewRepositoryCollection) e).AddRange((DevExpress.XtraGrid.Views.Base.BaseView[]) f);}
        /// <summary>
        /// Returns the strip's item collection, which AddToolStripItems fills.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object e) { return ((ToolStrip) e).Items;}
        /// <summary>
        /// The array must be typed ToolStripItem[], and items keep their array order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object e, object f) { ((ToolStripItemCollection) e).AddRange((ToolStripItem[]) f);}
        /// <summary>
        /// Sets the strip item's Name from a string cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object e, object f) { ((ToolStripItem) e).Name = (string) f;}
        /// <summary>
        /// Sets the strip item's Size as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object e, Size f) { ((ToolStripItem) e).Size = f;}
        /// <summary>
        /// Sets the strip item's displayed Text from a string cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemText(object e, object f) { ((ToolStripItem) e).Text = (string) f;}
        /// <summary>
        /// Accepts any ColumnView, and the result feeds AddColumns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumns(object e) { return ((DevExpress.XtraGrid.Views.Base.ColumnView) e).Columns;}
        /// <summary>
        /// The array must be typed GridColumn[]. The columns are added in array order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddColumns(object e, object f) { ((GridColumnCollection) e).AddRange((GridColumn[]) f);}
    }
}
