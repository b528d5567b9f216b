/*
 * Wraps single WinForms and DevExpress operations used to build this dialog: setting a property,
 * adding to a collection, or subscribing an event handler. Each helper takes its target as object
 * and casts it to the concrete type. A target of the wrong type throws InvalidCastException, and a
 * null target throws NullReferenceException. The set covers controls, tooltips, editor
 * repositories, grid views and their options, tool strip items and the form itself. It includes
 * EndInitialize and the ResumeLayout and PerformLayout steps that close a batched layout. None of
 * the helpers keep state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ZalneNex.Interface;

namespace obriTro.Report;

public partial class dlgGoodsInDetail : XtraForm, IRefresh, IPrint, IExport
{
	/// <summary>
	/// Casting null to string succeeds, so a null format reaches the property unchanged.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetSummaryDisplayFormat(object e, object f)
	{
		((GridSummaryItem)e).DisplayFormat = (string)f;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetControls(object e)
	{
		return ((Control)e).Controls;
	}

	/// <summary>
	/// Adding a control makes the collection's owner its parent, and the control leaves any
	/// previous parent's collection.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void AddControl(object e, object f)
	{
		((Control.ControlCollection)e).Add((Control)f);
	}

	/// <summary>
	/// Docked controls are sized by the parent's layout, so a size set explicitly can be overridden
	/// once layout runs.
	/// </summary>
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
	internal static void SetName(object e, object f)
	{
		((Control)e).Name = (string)f;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetSize(object e, Size f)
	{
		((Control)e).Size = f;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetTabIndex(object e, int f)
	{
		((Control)e).TabIndex = f;
	}

	/// <summary>
	/// When true, pressing Enter in the editor moves focus to the next control.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetEnterMoveNextControl(object e, bool f)
	{
		((TextEdit)e).EnterMoveNextControl = f;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetToolTipItemText(object e, object f)
	{
		((ToolTipItem)e).Text = (string)f;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetSuperTipItems(object e)
	{
		return ((SuperToolTip)e).Items;
	}

	/// <summary>
	/// Returns the index that the collection's Add reports for the new item.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int AddSuperTipItem(object e, object f)
	{
		return ((ToolTipItemCollection)e).Add((BaseToolTipItem)f);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetSuperTip(object e, object f)
	{
		((BaseControl)e).SuperTip = (SuperToolTip)f;
	}

	/// <summary>
	/// Each call adds one more subscription, so calling it twice with the same handler makes that
	/// handler run twice per click.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void AddClickHandler(object e, object f)
	{
		((Control)e).Click += (EventHandler)f;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetHelpImage()
	{
		return obriTro.Properties.Resources.help_example16;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetButtonImage(object e, object f)
	{
		((SimpleButton)e).Image = (Image)f;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetEditButtons(object e)
	{
		return ((RepositoryItemButtonEdit)e).Buttons;
	}

	/// <summary>
	/// AddRange appends the buttons in array order after any buttons already present.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void AddEditButtons(object e, object f)
	{
		((EditorButtonCollection)e).AddRange((EditorButton[])f);
	}

	/// <summary>
	/// DefaultBoolean is three-valued: True, False or Default.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetAllowHtmlText(object e, DefaultBoolean f)
	{
		((SuperToolTip)e).AllowHtmlText = f;
	}

	/// <summary>
	/// Sets how many rows the combo box drop-down shows before it scrolls.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetDropDownRows(object e, int f)
	{
		((RepositoryItemComboBox)e).DropDownRows = f;
	}

	/// <summary>
	/// NullText is shown by editors built from this repository item when their value is null.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetNullText(object e, object f)
	{
		((RepositoryItem)e).NullText = (string)f;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetContextMenuStrip(object e, object f)
	{
		((Control)e).ContextMenuStrip = (ContextMenuStrip)f;
	}

	/// <summary>
	/// The view assigned as MainView is the one the grid displays at its top level.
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

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void AddViews(object e, object f)
	{
		((ViewRepositoryCollection)e).AddRange((BaseView[])f);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetToolStripItems(object e)
	{
		return ((ToolStrip)e).Items;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void AddToolStripItems(object e, object f)
	{
		((ToolStripItemCollection)e).AddRange((ToolStripItem[])f);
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

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetToolStripItemText(object e, object f)
	{
		((ToolStripItem)e).Text = (string)f;
	}

	/// <summary>
	/// Keys values combine with bitwise OR, so a modifier and a key are passed together as one
	/// value.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetShortcutKeys(object e, Keys f)
	{
		((ToolStripMenuItem)e).ShortcutKeys = f;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void AddGridColumns(object e, object f)
	{
		((GridColumnCollection)e).AddRange((GridColumn[])f);
	}

	/// <summary>
	/// Links the view back to its grid control; SetMainView sets the grid's side of that link.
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

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetOptionsSelection(object e)
	{
		return ((GridView)e).OptionsSelection;
	}

	/// <summary>
	/// Enables or disables selecting several rows at once in the grid view.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetMultiSelect(object e, bool f)
	{
		((ColumnViewOptionsSelection)e).MultiSelect = f;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetOptionsView(object e)
	{
		return ((GridView)e).OptionsView;
	}

	/// <summary>
	/// With ColumnAutoWidth true, column widths stretch to fill the view's width instead of
	/// overflowing it.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetColumnAutoWidth(object e, bool f)
	{
		((GridOptionsView)e).ColumnAutoWidth = f;
	}

	/// <summary>
	/// Controls whether the footer row is visible; summary items, such as those formatted by
	/// SetSummaryDisplayFormat, are shown there.
	/// </summary>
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

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void AddViewDoubleClickHandler(object e, object f)
	{
		((BaseView)e).DoubleClick += (EventHandler)f;
	}

	/// <summary>
	/// A font set here takes effect only where UseFont is true, which SetUseFont sets.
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
	/// AutoScaleDimensions records the design-time size that the control scales from, in the unit
	/// chosen by AutoScaleMode.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetAutoScaleDimensions(object e, SizeF f)
	{
		((System.Windows.Forms.ContainerControl)e).AutoScaleDimensions = f;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetAutoScaleMode(object e, AutoScaleMode f)
	{
		((System.Windows.Forms.ContainerControl)e).AutoScaleMode = f;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetClientSize(object e, Size f)
	{
		((Form)e).ClientSize = f;
	}

	/// <summary>
	/// Does the same as GetControls; both return the control's child collection.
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
	internal static void SetStartPosition(object e, FormStartPosition f)
	{
		((Form)e).StartPosition = f;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void AddLoadHandler(object e, object f)
	{
		((Form)e).Load += (EventHandler)f;
	}

	/// <summary>
	/// EndInit closes a BeginInit batch on a component and applies the property values set since
	/// then.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void EndInitialize(object e)
	{
		((ISupportInitialize)e).EndInit();
	}

	/// <summary>
	/// With true, layout that has been pending since SuspendLayout runs at once. With false, it
	/// waits for the next layout pass or for PerformLayout.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ResumeControlLayout(object e, bool f)
	{
		((Control)e).ResumeLayout(f);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void PerformControlLayout(object e)
	{
		((Control)e).PerformLayout();
	}

	/// <summary>
	/// Casts to XtraForm, so only DevExpress forms are accepted here.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ResumeFormLayout(object e, bool f)
	{
		((XtraForm)e).ResumeLayout(f);
	}
}
