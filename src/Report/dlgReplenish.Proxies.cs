/*
 * Thin static accessors, each of which casts an object argument to one concrete WinForms or
 * DevExpress type and then reads a property, assigns a property, attaches an event handler or
 * calls one method on it. Getters return a nested options, appearance, collection, cursor or
 * resource object typed as object, and the caller passes that result into the matching setter, so
 * the usual path is a Get call followed by one or more Set calls on what it returned. No fields or
 * other state are shared between the methods. If an argument is not of the expected type, the cast
 * throws InvalidCastException; a null target passes the cast and then fails with
 * NullReferenceException on member access, while a null string value is simply assigned as null.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

namespace obriTro.Report
{
    /// <summary>
    /// 补货报价单
    /// </summary>
    public partial class dlgReplenish : XtraForm
    {
        /// <summary>
        /// Only a GridView or a subclass passes the cast; the returned selection options are what
        /// SetMultiSelect expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsSelection(object view)
        {
            return ((GridView)view).OptionsSelection;
        }

        /// <summary>
        /// Casts to the base ColumnViewOptionsSelection, so selection options from any column view
        /// work here, not only those from GetOptionsSelection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiSelect(object options, bool value)
        {
            ((DevExpress.XtraGrid.Views.Base.ColumnViewOptionsSelection)options).MultiSelect = value;
        }

        /// <summary>
        /// Returns the grid's view options; ColumnAutoWidth, ShowFooter and ShowGroupPanel are set
        /// on this object, not on the view itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsView(object view)
        {
            return ((GridView)view).OptionsView;
        }

        /// <summary>
        /// When true, the grid sizes its columns to fill the view width instead of scrolling
        /// horizontally, so widths set later by SetColumnWidth are not kept exactly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnAutoWidth(object options, bool value)
        {
            ((GridOptionsView)options).ColumnAutoWidth = value;
        }

        /// <summary>
        /// ShowFooter has to be true for the column summaries set up through GetSummaryItem and
        /// SetSummaryType to have a footer row to appear in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowFooter(object options, bool value)
        {
            ((GridOptionsView)options).ShowFooter = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowGroupPanel(object options, bool value)
        {
            ((GridOptionsView)options).ShowGroupPanel = value;
        }

        /// <summary>
        /// The handler has to be an EventHandler instance; a delegate of another type with the same
        /// signature fails the cast instead of being converted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddViewDoubleClick(object view, object handler)
        {
            ((DevExpress.XtraGrid.Views.Base.BaseView)view).DoubleClick += (EventHandler)handler;
        }

        /// <summary>
        /// A cell appearance is an AppearanceObjectEx, so GetAppearanceExOptions is the getter that
        /// fits it, while header and label appearances go through GetAppearanceOptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceCell(object column)
        {
            return ((GridColumn)column).AppearanceCell;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceExOptions(object appearance)
        {
            return ((DevExpress.Utils.AppearanceObjectEx)appearance).Options;
        }

        /// <summary>
        /// Text options such as HAlignment take effect only when this flag is true on the same
        /// appearance, so it is set together with SetHAlignment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseTextOptions(object options, bool value)
        {
            ((DevExpress.Utils.AppearanceOptions)options).UseTextOptions = value;
        }

        /// <summary>
        /// Casts to the base AppearanceObject, so this works on both cell and header appearances.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextOptions(object appearance)
        {
            return ((DevExpress.Utils.AppearanceObject)appearance).TextOptions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHAlignment(object textOptions, DevExpress.Utils.HorzAlignment value)
        {
            ((DevExpress.Utils.TextOptions)textOptions).HAlignment = value;
        }

        /// <summary>
        /// Header appearance is a plain AppearanceObject, which is why its options are read through
        /// GetAppearanceOptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceHeader(object column)
        {
            return ((GridColumn)column).AppearanceHeader;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceOptions(object appearance)
        {
            return ((DevExpress.Utils.AppearanceObject)appearance).Options;
        }

        /// <summary>
        /// Caption is the header text the user sees, while FieldName and Name set below are
        /// separate identifiers and none of the three is derived from the others.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnCaption(object column, object value)
        {
            ((GridColumn)column).Caption = (string)value;
        }

        /// <summary>
        /// FieldName selects which data source field fills the column, so a name that matches no
        /// field leaves the column empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnFieldName(object column, object value)
        {
            ((GridColumn)column).FieldName = (string)value;
        }

        /// <summary>
        /// FixedStyle.Left or Right pins the column at that edge while the other columns scroll
        /// horizontally; None unpins it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnFixed(object column, FixedStyle value)
        {
            ((GridColumn)column).Fixed = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object column, object value)
        {
            ((GridColumn)column).Name = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnVisible(object column, bool value)
        {
            ((GridColumn)column).Visible = value;
        }

        /// <summary>
        /// VisibleIndex sets the column's position among the visible columns, counted from zero
        /// from the left.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnVisibleIndex(object column, int value)
        {
            ((GridColumn)column).VisibleIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object column, int value)
        {
            ((GridColumn)column).Width = value;
        }

        /// <summary>
        /// Returns the per-column options object on which SetAllowEdit sets whether cells in this
        /// column can be edited.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsColumn(object column)
        {
            return ((GridColumn)column).OptionsColumn;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowEdit(object options, bool value)
        {
            ((OptionsColumn)options).AllowEdit = value;
        }

        /// <summary>
        /// Returns the column's footer summary; SetSummaryType picks the aggregate and
        /// SetSummaryDisplayFormat the text around it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSummaryItem(object column)
        {
            return ((GridColumn)column).SummaryItem;
        }

        /// <summary>
        /// The format is applied to the computed value in the string.Format manner: a Sum over
        /// cells 3 and 4 with format {0:n2} is shown as 7.00.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSummaryDisplayFormat(object summaryItem, object value)
        {
            ((DevExpress.XtraGrid.GridSummaryItem)summaryItem).DisplayFormat = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSummaryType(object summaryItem, DevExpress.Data.SummaryItemType value)
        {
            ((DevExpress.XtraGrid.GridSummaryItem)summaryItem).SummaryType = value;
        }

        /// <summary>
        /// Casts to the shared FormatInfo type, so it accepts display or edit format objects from
        /// editors or columns alike.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormatType(object formatInfo, DevExpress.Utils.FormatType value)
        {
            ((DevExpress.Utils.FormatInfo)formatInfo).FormatType = value;
        }

        /// <summary>
        /// Returns the same kind of collection as GetFormControls; the result is what AddControl
        /// expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Adding makes the control a child of the collection's owner, which then lays it out and
        /// paints it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object control, object value)
        {
            ((Control)control).Text = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipItemText(object item, object value)
        {
            ((DevExpress.Utils.ToolTipItem)item).Text = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSuperToolTipItems(object toolTip)
        {
            return ((DevExpress.Utils.SuperToolTip)toolTip).Items;
        }

        /// <summary>
        /// Returns the int produced by the collection's Add; the item has to derive from
        /// BaseToolTipItem to pass the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddToolTipItem(object items, object item)
        {
            return ((DevExpress.Utils.ToolTipItemCollection)items).Add((DevExpress.Utils.BaseToolTipItem)item);
        }

        /// <summary>
        /// Only DevExpress BaseControl descendants carry a SuperTip, so plain WinForms controls
        /// fail this cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSuperTip(object control, object toolTip)
        {
            ((BaseControl)control).SuperTip = (DevExpress.Utils.SuperToolTip)toolTip;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClick(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        /// <summary>
        /// Each of the three image getters reads a property from the project resources and returns
        /// it as object for SetButtonImage or SetAppearanceImage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHelpImage()
        {
            return obriTro.Properties.Resources.help_example16;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImage(object button, object image)
        {
            ((SimpleButton)button).Image = (Image)image;
        }

        /// <summary>
        /// A button whose DialogResult is not None closes a modal form when clicked and hands it
        /// this value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object button, DialogResult value)
        {
            ((BaseButton)button).DialogResult = value;
        }

        /// <summary>
        /// Panel1 and Panel2 are the two sides of the split container; children are added to them
        /// through GetControls and AddControl.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPanel1(object splitContainer)
        {
            return ((SplitContainerControl)splitContainer).Panel1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPanel2(object splitContainer)
        {
            return ((SplitContainerControl)splitContainer).Panel2;
        }

        /// <summary>
        /// When true, pressing Enter in the editor moves focus to the next control in tab order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnterMoveNextControl(object edit, bool value)
        {
            ((TextEdit)edit).EnterMoveNextControl = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImeMode(object control, ImeMode value)
        {
            ((Control)control).ImeMode = value;
        }

        /// <summary>
        /// DefaultBoolean has a third value, Default, which leaves the decision to the editor's
        /// inherited behaviour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowNullInput(object item, DevExpress.Utils.DefaultBoolean value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)item).AllowNullInput = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtons(object item)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)item).Buttons;
        }

        /// <summary>
        /// Only an actual EditorButton array, or an array of a subclass, passes the cast; an object
        /// array holding buttons does not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddButtonRange(object buttons, object range)
        {
            ((EditorButtonCollection)buttons).AddRange((EditorButton[])range);
        }

        /// <summary>
        /// Precision is the number of decimal digits the calculator editor keeps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPrecision(object item, int value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit)item).Precision = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEditValueChanged(object edit, object handler)
        {
            ((BaseEdit)edit).EditValueChanged += (EventHandler)handler;
        }

        /// <summary>
        /// Sets how many items the combo box drop-down shows before it scrolls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDropDownRows(object item, int value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemComboBox)item).DropDownRows = value;
        }

        /// <summary>
        /// NullText is the text the editor shows while its value is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNullText(object item, object value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)item).NullText = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlDoubleClick(object control, object handler)
        {
            ((Control)control).DoubleClick += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckCaption(object item, object value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)item).Caption = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabStop(object edit, bool value)
        {
            ((BaseEdit)edit).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCheckedChanged(object checkEdit, object handler)
        {
            ((CheckEdit)checkEdit).CheckedChanged += (EventHandler)handler;
        }

        /// <summary>
        /// Needs a CellValueChangedEventHandler, whose arguments carry the changed row handle,
        /// column and new value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCellValueChanged(object view, object handler)
        {
            ((DevExpress.XtraGrid.Views.Base.ColumnView)view).CellValueChanged += (DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceFont(object appearance, object font)
        {
            ((DevExpress.Utils.AppearanceObject)appearance).Font = (Font)font;
        }

        /// <summary>
        /// The font assigned with SetAppearanceFont is used only while this flag is true on the
        /// same appearance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseFont(object options, bool value)
        {
            ((DevExpress.Utils.AppearanceOptions)options).UseFont = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object control, AnchorStyles value)
        {
            ((Control)control).Anchor = value;
        }

        /// <summary>
        /// Label appearance is a plain AppearanceObject, so its options come from
        /// GetAppearanceOptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLabelAppearance(object label)
        {
            return ((LabelControl)label).Appearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLeftImage()
        {
            return obriTro.Properties.Resources.left;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceImage(object appearance, object image)
        {
            ((DevExpress.Utils.AppearanceObject)appearance).Image = (Image)image;
        }

        /// <summary>
        /// As with the font, an image assigned through SetAppearanceImage is drawn only when this
        /// flag is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseImage(object options, bool value)
        {
            ((DevExpress.Utils.AppearanceOptions)options).UseImage = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelAutoSizeMode(object label, LabelAutoSizeMode value)
        {
            ((LabelControl)label).AutoSizeMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRightImage()
        {
            return obriTro.Properties.Resources.right;
        }

        /// <summary>
        /// The scale factor is the current dimensions divided by these, so with 6 by 13 stored and
        /// a font measuring 7 by 13 now, widths grow by 7/6 and heights stay unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object container, SizeF value)
        {
            ((ContainerControl)container).AutoScaleDimensions = value;
        }

        /// <summary>
        /// The mode decides whether AutoScaleDimensions is compared against font size or screen
        /// DPI.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object container, AutoScaleMode value)
        {
            ((ContainerControl)container).AutoScaleMode = value;
        }

        /// <summary>
        /// ClientSize is the inner area without title bar and borders, so the outer form is larger
        /// than this value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, Size value)
        {
            ((Form)form).ClientSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormControls(object control)
        {
            return ((Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object control, object value)
        {
            ((Control)control).Name = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object form, FormStartPosition value)
        {
            ((Form)form).StartPosition = value;
        }

        /// <summary>
        /// The Load handler runs once, before the form is first shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoad(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        /// <summary>
        /// Ends a BeginInit batch on the component; properties set since BeginInit are applied
        /// together at this point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInit(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// Resumes layout that was suspended on the control; with performLayout false the pending
        /// layout waits until PerformControlLayout or a later layout pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Same as ResumeControlLayout but requires an XtraForm, so it is meant for the dialog
        /// itself rather than its child controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object form, bool performLayout)
        {
            ((XtraForm)form).ResumeLayout(performLayout);
        }
    }
}
