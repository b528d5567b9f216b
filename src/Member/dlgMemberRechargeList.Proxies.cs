/*
 * Static helpers for dlgMemberRechargeList that each take loosely typed object arguments, cast
 * them to a concrete WinForms or DevExpress type, and perform one member access, collection add,
 * event subscription or call into a shared service. Getters return inner objects typed as object,
 * such as an editor's repository item, a grid view's option groups or a column's appearance, and
 * the matching setters cast them back. A caller chains a get with a set to reach a nested setting,
 * e.g. GetOptionsView then SetShowFooter. An object argument of another type throws
 * InvalidCastException, and a null target throws at the member access. The helpers hold no fields,
 * and NoInlining keeps each one a separate call for the JIT.
 */
namespace obriTro.Member
{
    using b;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Repository;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using ZalneNex.Dev;
    using ZalneNex.Dev.Help;
    using ZalneNex.Interface;
    using ZalneNex.Utility;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using obriTro.Data;
    using obriTro.Properties;

    public partial class dlgMemberRechargeList : XtraForm, IRefresh, IPrint, IExport
    {
        /// <summary>
        /// Returns the combo editor's repository item as object; GetComboBoxItems, SetDropDownRows,
        /// SetTextEditStyle and SetNullText cast that same object back, so their argument should
        /// come from here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboBoxEditProperties(object e)
        {
            // A cast of e that is not a ComboBoxEdit throws InvalidCastException; a null e casts
            // fine and throws NullReferenceException on the property read.
            return ((ComboBoxEdit)e).Properties;
        }

        /// <summary>
        /// Hands back the calculator editor's repository item, the object SetCalcPrecision expects,
        /// since that setter casts to RepositoryItemCalcEdit and not to the editor itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCalcEditProperties(object e)
        {
            return ((CalcEdit)e).Properties;
        }

        /// <summary>
        /// The DateEdit's Properties object is a RepositoryItemDateEdit, which is what
        /// GetVistaTimeProperties casts its argument to, so those two calls chain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDateEditProperties(object e)
        {
            return ((DateEdit)e).Properties;
        }

        /// <summary>
        /// Takes the repository item, not the DateEdit control; passing the control here fails the
        /// cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVistaTimeProperties(object e)
        {
            return ((RepositoryItemDateEdit)e).VistaTimeProperties;
        }

        /// <summary>
        /// The returned repository item derives from RepositoryItem, so SetNullText can take it
        /// directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextEditProperties(object e)
        {
            return ((TextEdit)e).Properties;
        }

        /// <summary>
        /// Pairs with ResumeFormLayout; layout stays suspended on the form until that resume runs,
        /// so each suspend needs its own resume.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendFormLayout(object e)
        {
            ((XtraForm)e).SuspendLayout();
        }

        /// <summary>
        /// Returns the strip's item collection, which AddToolStripItems then casts to
        /// ToolStripItemCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object e)
        {
            return ((ToolStrip)e).Items;
        }

        /// <summary>
        /// f must be a ToolStripItem array, not a single item; the cast of a lone item throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object e, object f)
        {
            ((ToolStripItemCollection)e).AddRange((ToolStripItem[])f);
        }

        /// <summary>
        /// A null f casts to a null string, so the name is set to null rather than the call
        /// failing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object e, object f)
        {
            ((Control)e).Name = (string)f;
        }

        /// <summary>
        /// Size is a struct passed by value, so only e is cast here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object e, Size f)
        {
            ((Control)e).Size = f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object e, object f)
        {
            ((ToolStripItem)e).Name = (string)f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object e, Size f)
        {
            ((ToolStripItem)e).Size = f;
        }

        /// <summary>
        /// Same string cast rule as SetControlName: a null f passes through as null text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemText(object e, object f)
        {
            ((ToolStripItem)e).Text = (string)f;
        }

        /// <summary>
        /// Applies only to ToolStripMenuItem; a plain ToolStripItem fails the cast even though it
        /// has a name and text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShortcutKeys(object e, Keys f)
        {
            ((ToolStripMenuItem)e).ShortcutKeys = f;
        }

        /// <summary>
        /// Returns the control's child collection, the object AddControl casts to
        /// Control.ControlCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object e)
        {
            return ((Control)e).Controls;
        }

        /// <summary>
        /// Adds one child per call; the item must be a Control, so a ToolStripItem fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object e, object f)
        {
            ((Control.ControlCollection)e).Add((Control)f);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object e, DockStyle f)
        {
            ((Control)e).Dock = f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object e, Point f)
        {
            ((Control)e).Location = f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object e, int f)
        {
            ((Control)e).TabIndex = f;
        }

        /// <summary>
        /// Text is set through the Control base, so this works for forms, buttons and editors
        /// alike.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object e, object f)
        {
            ((Control)e).Text = (string)f;
        }

        /// <summary>
        /// Casts to TextEdit, which the DevExpress button, combo, date and calc editors derive
        /// from, so any of them can be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnterMoveNextControl(object e, bool f)
        {
            ((TextEdit)e).EnterMoveNextControl = f;
        }

        /// <summary>
        /// Takes a repository item such as one from GetComboBoxEditProperties,
        /// GetDateEditProperties or GetCalcEditProperties, since their repository items derive from
        /// RepositoryItemButtonEdit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditorButtons(object e)
        {
            return ((RepositoryItemButtonEdit)e).Buttons;
        }

        /// <summary>
        /// Expects an EditorButton array, the counterpart of AddToolStripItems for editor buttons.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEditorButtons(object e, object f)
        {
            ((EditorButtonCollection)e).AddRange((EditorButton[])f);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipItemText(object e, object f)
        {
            ((ToolTipItem)e).Text = (string)f;
        }

        /// <summary>
        /// The SuperToolTip's item collection is returned untyped and consumed by
        /// AddSuperToolTipItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSuperToolTipItems(object e)
        {
            return ((SuperToolTip)e).Items;
        }

        /// <summary>
        /// f is cast to BaseToolTipItem, so ToolTipItem and other derived tip items are accepted;
        /// the int the collection's Add produces is passed back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddSuperToolTipItem(object e, object f)
        {
            return ((ToolTipItemCollection)e).Add((BaseToolTipItem)f);
        }

        /// <summary>
        /// Assigns the whole tooltip object; a null f clears the control's SuperTip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSuperTip(object e, object f)
        {
            ((BaseControl)e).SuperTip = (SuperToolTip)f;
        }

        /// <summary>
        /// Uses +=, so calling this twice with the same handler subscribes it twice and it runs
        /// twice per change; a null handler adds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEditValueChanged(object e, object f)
        {
            ((BaseEdit)e).EditValueChanged += (EventHandler)f;
        }

        /// <summary>
        /// Sets the value uncast, so any object reaches the editor; conversion is left to the
        /// editor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditValue(object e, object f)
        {
            ((BaseEdit)e).EditValue = f;
        }

        /// <summary>
        /// Precision lives on RepositoryItemCalcEdit, so e must be the result of
        /// GetCalcEditProperties, not the CalcEdit control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCalcPrecision(object e, int f)
        {
            ((RepositoryItemCalcEdit)e).Precision = f;
        }

        /// <summary>
        /// Like AddEditValueChanged, repeated calls stack the same handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlClick(object e, object f)
        {
            ((Control)e).Click += (EventHandler)f;
        }

        /// <summary>
        /// Returns the embedded help image as object for SetButtonImage, which casts it back to
        /// Image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHelpImage()
        {
            return Resources.help_example16;
        }

        /// <summary>
        /// Only SimpleButton is accepted here; other controls fail the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImage(object e, object f)
        {
            ((SimpleButton)e).Image = (Image)f;
        }

        /// <summary>
        /// DefaultBoolean is tri-state (True, False, Default), so Default leaves the choice to the
        /// tooltip's default setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowHtmlText(object e, DefaultBoolean f)
        {
            ((SuperToolTip)e).AllowHtmlText = f;
        }

        /// <summary>
        /// Casts to RepositoryItemButtonEdit, so it accepts the combo repository item from
        /// GetComboBoxEditProperties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextEditStyle(object e, TextEditStyles f)
        {
            ((RepositoryItemButtonEdit)e).TextEditStyle = f;
        }

        /// <summary>
        /// Requires a RepositoryItemComboBox, the object GetComboBoxEditProperties returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDropDownRows(object e, int f)
        {
            ((RepositoryItemComboBox)e).DropDownRows = f;
        }

        /// <summary>
        /// Accepts any RepositoryItem, so combo, calc, date and text repository items all qualify.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNullText(object e, object f)
        {
            ((RepositoryItem)e).NullText = (string)f;
        }

        /// <summary>
        /// Returns the view's column collection for AddGridColumns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetViewColumns(object e)
        {
            return ((ColumnView)e).Columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridColumns(object e, object f)
        {
            ((GridColumnCollection)e).AddRange((GridColumn[])f);
        }

        /// <summary>
        /// Binds a view to its grid; SetMainView and AddViews register it on the grid side.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetViewGridControl(object e, object f)
        {
            ((BaseView)e).GridControl = (GridControl)f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetViewName(object e, object f)
        {
            ((BaseView)e).Name = (string)f;
        }

        /// <summary>
        /// OptionsSelection on a GridView derives from ColumnViewOptionsSelection, which
        /// SetMultiSelect casts to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsSelection(object e)
        {
            return ((GridView)e).OptionsSelection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiSelect(object e, bool f)
        {
            ((ColumnViewOptionsSelection)e).MultiSelect = f;
        }

        /// <summary>
        /// Returns the GridOptionsView that SetColumnAutoWidth, SetShowFooter and SetShowGroupPanel
        /// cast back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsView(object e)
        {
            return ((GridView)e).OptionsView;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnAutoWidth(object e, bool f)
        {
            ((GridOptionsView)e).ColumnAutoWidth = f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowFooter(object e, bool f)
        {
            ((GridOptionsView)e).ShowFooter = f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowGroupPanel(object e, bool f)
        {
            ((GridOptionsView)e).ShowGroupPanel = f;
        }

        /// <summary>
        /// Stacks handlers like the other event helpers; each call adds one more subscription.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddViewDoubleClick(object e, object f)
        {
            ((BaseView)e).DoubleClick += (EventHandler)f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnCaption(object e, object f)
        {
            ((GridColumn)e).Caption = (string)f;
        }

        /// <summary>
        /// Returns the column's FormatInfo, consumed by SetFormatString and SetFormatType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnDisplayFormat(object e)
        {
            return ((GridColumn)e).DisplayFormat;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormatString(object e, object f)
        {
            ((FormatInfo)e).FormatString = (string)f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormatType(object e, FormatType f)
        {
            ((FormatInfo)e).FormatType = f;
        }

        /// <summary>
        /// FieldName ties the column to a field in the bound data source, unlike Name, which only
        /// identifies the column object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnFieldName(object e, object f)
        {
            ((GridColumn)e).FieldName = (string)f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object e, object f)
        {
            ((GridColumn)e).Name = (string)f;
        }

        /// <summary>
        /// The column's summary item derives from GridSummaryItem, the type the two summary setters
        /// cast to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnSummaryItem(object e)
        {
            return ((GridColumn)e).SummaryItem;
        }

        /// <summary>
        /// The summary text and its aggregate are separate settings; SetSummaryType picks the
        /// aggregate this string formats.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSummaryDisplayFormat(object e, object f)
        {
            ((GridSummaryItem)e).DisplayFormat = (string)f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSummaryType(object e, SummaryItemType f)
        {
            ((GridSummaryItem)e).SummaryType = f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnVisible(object e, bool f)
        {
            ((GridColumn)e).Visible = f;
        }

        /// <summary>
        /// Visible and VisibleIndex are set by separate helpers; each call changes one of them
        /// only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnVisibleIndex(object e, int f)
        {
            ((GridColumn)e).VisibleIndex = f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object e, int f)
        {
            ((GridColumn)e).Width = f;
        }

        /// <summary>
        /// The cell appearance is an AppearanceObjectEx, so its options come through
        /// GetAppearanceExOptions, while GetTextOptions also accepts it because it derives from
        /// AppearanceObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceCell(object e)
        {
            return ((GridColumn)e).AppearanceCell;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceExOptions(object e)
        {
            return ((AppearanceObjectEx)e).Options;
        }

        /// <summary>
        /// UseTextOptions must be true for the alignment set through GetTextOptions and
        /// SetHAlignment to be applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseTextOptions(object e, bool f)
        {
            ((AppearanceOptions)e).UseTextOptions = f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextOptions(object e)
        {
            return ((AppearanceObject)e).TextOptions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHAlignment(object e, HorzAlignment f)
        {
            ((TextOptions)e).HAlignment = f;
        }

        /// <summary>
        /// The header appearance goes through GetAppearanceOptions rather than the Ex variant used
        /// for cells.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceHeader(object e)
        {
            return ((GridColumn)e).AppearanceHeader;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceOptions(object e)
        {
            return ((AppearanceObject)e).Options;
        }

        /// <summary>
        /// Pair with SetUseFont(true) so the assigned font is applied instead of the inherited one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceFont(object e, object f)
        {
            ((AppearanceObject)e).Font = (Font)f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseFont(object e, bool f)
        {
            ((AppearanceOptions)e).UseFont = f;
        }

        /// <summary>
        /// A null f removes the context menu from the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuStrip(object e, object f)
        {
            ((Control)e).ContextMenuStrip = (ContextMenuStrip)f;
        }

        /// <summary>
        /// MainView takes any BaseView; the view should also be in the grid's ViewCollection, which
        /// AddViews fills.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMainView(object e, object f)
        {
            ((GridControl)e).MainView = (BaseView)f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetViewCollection(object e)
        {
            return ((GridControl)e).ViewCollection;
        }

        /// <summary>
        /// Takes a BaseView array, so a single view must be wrapped in an array first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddViews(object e, object f)
        {
            ((ViewRepositoryCollection)e).AddRange((BaseView[])f);
        }

        /// <summary>
        /// Works on any ContainerControl, so the form itself can be passed as e.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensionsOf(object e, SizeF f)
        {
            ((ContainerControl)e).AutoScaleDimensions = f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleModeOf(object e, AutoScaleMode f)
        {
            ((ContainerControl)e).AutoScaleMode = f;
        }

        /// <summary>
        /// ClientSize excludes the border and caption, so the outer form ends up larger than f.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object e, Size f)
        {
            ((Form)e).ClientSize = f;
        }

        /// <summary>
        /// Returns the same collection GetControls does, through the same Control cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormControls(object e)
        {
            return ((Control)e).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormName(object e, object f)
        {
            ((Control)e).Name = (string)f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormStartPosition(object e, FormStartPosition f)
        {
            ((Form)e).StartPosition = f;
        }

        /// <summary>
        /// The Load handler runs once, just before the form is first shown, so it should be
        /// subscribed before ShowDialogOf.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormLoad(object e, object f)
        {
            ((Form)e).Load += (EventHandler)f;
        }

        /// <summary>
        /// Passing true applies layout work queued while suspended; false leaves it until the next
        /// layout pass, which PerformControlLayout can force.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object e, bool f)
        {
            ((Control)e).ResumeLayout(f);
        }

        /// <summary>
        /// Ends the begin/end init batch of an ISupportInitialize component such as a grid or
        /// editor; any other type fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitOf(object e)
        {
            ((ISupportInitialize)e).EndInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object e)
        {
            ((Control)e).PerformLayout();
        }

        /// <summary>
        /// Same as ResumeControlLayout but casts to XtraForm, matching SuspendFormLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object e, bool f)
        {
            ((XtraForm)e).ResumeLayout(f);
        }

        /// <summary>
        /// Forwards both DateTime values unchanged, in the same order, to the form instance's
        /// ApplyDateRange; e must be a dlgMemberRechargeList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void QueryRange(object e, DateTime f, DateTime m)
        {
            ((dlgMemberRechargeList)e).ApplyDateRange(f, m);
        }

        /// <summary>
        /// Opens the form modally; the call blocks until it closes and then returns how it was
        /// closed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowDialogOf(object e)
        {
            return ((Form)e).ShowDialog();
        }

        /// <summary>
        /// Takes no arguments and returns nothing; it only forwards to s.DycTmKFzxfyX4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStartup()
        {
            s.DycTmKFzxfyX4();
        }

        /// <summary>
        /// Passes the view to the shared grid setup in DevFunc; e must be a GridView, not the
        /// GridControl that hosts it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitGridView(object e)
        {
            DevFunc.InitGrid((GridView)e);
        }

        /// <summary>
        /// Fills the combo with member type entries through ThisPublic; e is the ComboBoxEdit
        /// control, not its repository item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitMemberTypeCombo(object e)
        {
            ThisPublic.InitMemberTypeInfo((ComboBoxEdit)e);
        }

        /// <summary>
        /// Same shape as InitMemberTypeCombo, filling the combo with operator entries instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitOperatorCombo(object e)
        {
            ThisPublic.InitOperatorComboInfo((ComboBoxEdit)e);
        }

        /// <summary>
        /// Unlike InitMemberTypeCombo, this needs the repository item from
        /// GetComboBoxEditProperties, not the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboBoxItems(object e)
        {
            return ((RepositoryItemComboBox)e).Items;
        }

        /// <summary>
        /// f must be an object array; each element becomes one combo entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboBoxItems(object e, object f)
        {
            ((ComboBoxItemCollection)e).AddRange((object[])f);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedIndex(object e, int f)
        {
            ((ComboBoxEdit)e).SelectedIndex = f;
        }

        /// <summary>
        /// Returns the shared DevColumnConfig instance for InitColumnConfig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnConfig()
        {
            return DevColumnConfig.Instance;
        }

        /// <summary>
        /// Returns the control's Name as object, matching the string that InitColumnConfig casts
        /// its last argument to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlName(object e)
        {
            return ((Control)e).Name;
        }

        /// <summary>
        /// e must be the instance from GetColumnConfig; the view, context menu and string are cast
        /// and passed on in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitColumnConfig(object e, object f, object m, object o)
        {
            ((DevColumnConfig)e).InitGridColumnConfig((BaseView)f, (ContextMenuStrip)m, (string)o);
        }

        /// <summary>
        /// Returns the shared HelpManager used by AddHelp and AddHelpClick.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHelpManager()
        {
            return HelpManager.Instance;
        }

        /// <summary>
        /// f is passed on uncast, so the type it needs is left to HelpManager.Add.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddHelp(object e, object f, HelpType htType)
        {
            ((HelpManager)e).Add(f, htType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddHelpClick(object e, object f, HelpType htType)
        {
            ((HelpManager)e).AddClick(f, htType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTipInfo(object e)
        {
            TipManager.SetTipInfo((BaseControl)e);
        }

        /// <summary>
        /// f must be an object array; "{0}-{1}" with ["a","b"] gives "a-b", while "{2}" with the
        /// same two values throws FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatWithArgs(object e, object f)
        {
            return string.Format((string)e, (object[])f);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object e)
        {
            return ((Control)e).Text;
        }

        /// <summary>
        /// String != compares ordinal values: "A" vs "a" gives true, null vs null gives false, null
        /// vs "" gives true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringsDiffer(object e, object f)
        {
            return ((string)e) != ((string)f);
        }

        /// <summary>
        /// Takes two DateEdit controls and returns whatever DevDateEdit.FormatBetweenDate builds
        /// from them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatBetweenDate(object e, object f)
        {
            return DevDateEdit.FormatBetweenDate((DateEdit)e, (DateEdit)f);
        }

        /// <summary>
        /// f binds as one argument even when it is an array, so "{0}" with an object[] gives
        /// "System.Object[]"; "{1}" throws FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatWithArg(object e, object f)
        {
            return string.Format((string)e, f);
        }

        /// <summary>
        /// String + treats null as empty, so "a" + null gives "a" and null + null gives "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object e, object f)
        {
            return ((string)e) + ((string)f);
        }
    }
}
