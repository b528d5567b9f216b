/*
 * Thin static wrappers used by the point-of-sale form: each takes loosely typed object arguments,
 * casts them to a concrete WinForms, DevExpress, data or application type, and then sets one
 * property, subscribes one handler, reads one value or forwards one call. Because the parameters
 * are object, the compiler checks nothing: a wrong type only shows up at run time as an
 * InvalidCastException thrown by the cast. The getters return objects that are meant to be fed
 * back into the setters, for example a grid view's OptionsView into SetColumnAutoWidth, or an
 * AutoBackup instance into StartAutoBackup and StopAutoBackup. Every member is marked NoInlining,
 * so each stays a separate call in the call stack.
 */
using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

using Grid = DevExpress.XtraGrid;

using ZalneNex.Utility;
using ZalneNex.Dev;

using obriTro.SysManage;
using obriTro.Data;
using obriTro.POS.Print;

namespace obriTro.POS
{
    public partial class dlgPos : XtraForm
    {
        /// <summary>
        /// Casts the items to GridColumn[] as a whole. A GridColumn[] stored in an object works,
        /// but an object[] holding columns throws, because array casts look at the array's own type
        /// and not at its elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddColumnRange(object columns, object items)
        {
            ((GridColumnCollection)columns).AddRange((GridColumn[])items);
        }

        /// <summary>
        /// Attaches the view to its grid control. This should happen before options or columns are
        /// set, so that the view is bound to the control it renders in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetViewGridControl(object view, object gridControl)
        {
            ((BaseView)view).GridControl = (Grid.GridControl)gridControl;
        }

        /// <summary>
        /// A null name passes through the string cast unchanged; a non-string value throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetViewName(object view, object name)
        {
            ((BaseView)view).Name = (string)name;
        }

        /// <summary>
        /// Casts to GridView, not BaseView, so any other view kind throws here. The options object
        /// it returns is what SetColumnAutoWidth and SetShowGroupPanel expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsView(object view)
        {
            return ((GridView)view).OptionsView;
        }

        /// <summary>
        /// Takes the options object returned by GetOptionsView; it must be a GridOptionsView.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnAutoWidth(object options, bool value)
        {
            ((GridOptionsView)options).ColumnAutoWidth = value;
        }

        /// <summary>
        /// Same input as SetColumnAutoWidth: the GridOptionsView from GetOptionsView.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowGroupPanel(object options, bool value)
        {
            ((GridOptionsView)options).ShowGroupPanel = value;
        }

        /// <summary>
        /// Sets the header text. Unlike FieldName, it does not affect which data field the column
        /// shows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnCaption(object column, object caption)
        {
            ((GridColumn)column).Caption = (string)caption;
        }

        /// <summary>
        /// The field name links the column to a data field; it is matched against the names given
        /// to AddDataColumn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnFieldName(object column, object fieldName)
        {
            ((GridColumn)column).FieldName = (string)fieldName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object column, object name)
        {
            ((GridColumn)column).Name = (string)name;
        }

        /// <summary>
        /// Visible and VisibleIndex both decide whether the column shows; callers can set either
        /// one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnVisible(object column, bool value)
        {
            ((GridColumn)column).Visible = value;
        }

        /// <summary>
        /// Sets the column's place among visible columns, counted from 0; for example, index 2 puts
        /// it third from the left.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnVisibleIndex(object column, int index)
        {
            ((GridColumn)column).VisibleIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object column, int width)
        {
            ((GridColumn)column).Width = width;
        }

        /// <summary>
        /// Returns the column's cell appearance, which can then be passed to GetAppearanceOptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceCell(object column)
        {
            return ((GridColumn)column).AppearanceCell;
        }

        /// <summary>
        /// The cast requires an AppearanceObjectEx, such as the value returned by
        /// GetAppearanceCell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceOptions(object appearance)
        {
            return ((DevExpress.Utils.AppearanceObjectEx)appearance).Options;
        }

        /// <summary>
        /// Returns the header appearance; the cast in GetAppearanceOptions decides whether it can
        /// be used there too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceHeader(object column)
        {
            return ((GridColumn)column).AppearanceHeader;
        }

        /// <summary>
        /// Returns the column's format settings object so the caller can set the format type and
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDisplayFormat(object column)
        {
            return ((GridColumn)column).DisplayFormat;
        }

        /// <summary>
        /// The handler must be an EventHandler delegate. Calling this twice with the same handler
        /// subscribes it twice, so it runs twice per change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEditValueChanged(object edit, object handler)
        {
            ((BaseEdit)edit).EditValueChanged += (EventHandler)handler;
        }

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has that name, so callers get
        /// null rather than an exception when a name is missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resources, object name)
        {
            return ((ResourceManager)resources).GetObject((string)name);
        }

        /// <summary>
        /// NullText is the text an editor shows when its value is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNullText(object item, object text)
        {
            ((RepositoryItem)item).NullText = (string)text;
        }

        /// <summary>
        /// The handler must be a ButtonPressedEventHandler, and the edit must be a ButtonEdit or
        /// derive from one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddButtonClick(object edit, object handler)
        {
            ((ButtonEdit)edit).ButtonClick += (ButtonPressedEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowHtmlString(object label, bool value)
        {
            ((LabelControl)label).AllowHtmlString = value;
        }

        /// <summary>
        /// Returns the Color.Black constant; it takes no arguments and has no side effects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        /// <summary>
        /// Sets the icon used for balloon tips that are shown without an explicit icon.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBalloonTipIcon(object notifyIcon, ToolTipIcon icon)
        {
            ((NotifyIcon)notifyIcon).BalloonTipIcon = icon;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBalloonTipTitle(object notifyIcon, object title)
        {
            ((NotifyIcon)notifyIcon).BalloonTipTitle = (string)title;
        }

        /// <summary>
        /// Puts the given ContextMenuStrip on the tray icon so it appears on right-click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNotifyContextMenu(object notifyIcon, object menu)
        {
            ((NotifyIcon)notifyIcon).ContextMenuStrip = (ContextMenuStrip)menu;
        }

        /// <summary>
        /// The tray icon needs an Icon set before it appears in the notification area once it is
        /// made visible.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNotifyIcon(object notifyIcon, object icon)
        {
            ((NotifyIcon)notifyIcon).Icon = (Icon)icon;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNotifyText(object notifyIcon, object text)
        {
            ((NotifyIcon)notifyIcon).Text = (string)text;
        }

        /// <summary>
        /// The handler must be a MouseEventHandler delegate, not a plain EventHandler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddNotifyMouseDoubleClick(object notifyIcon, object handler)
        {
            ((NotifyIcon)notifyIcon).MouseDoubleClick += (MouseEventHandler)handler;
        }

        /// <summary>
        /// AutoScaleDimensions and AutoScaleMode together decide how the form rescales when the
        /// display DPI or font differs from the design-time values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object control, SizeF size)
        {
            ((ContainerControl)control).AutoScaleDimensions = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object control, AutoScaleMode mode)
        {
            ((ContainerControl)control).AutoScaleMode = mode;
        }

        /// <summary>
        /// ClientSize excludes the border and title bar, so the outer window ends up larger than
        /// the size given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        /// <summary>
        /// Returns the live ControlCollection, so anything added to it becomes a child control at
        /// once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object form, object icon)
        {
            ((Form)form).Icon = (Icon)icon;
        }

        /// <summary>
        /// With KeyPreview on, the form gets key events before the focused child control.
        /// Form-level KeyDown handlers added with AddControlKeyDown rely on this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKeyPreview(object form, bool value)
        {
            ((Form)form).KeyPreview = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// StartPosition only takes effect if it is set before the form is first shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object form, FormStartPosition position)
        {
            ((Form)form).StartPosition = position;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWindowState(object form, FormWindowState state)
        {
            ((Form)form).WindowState = state;
        }

        /// <summary>
        /// The handler must be an EventHandler. Load fires once, before the form is first shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoad(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        /// <summary>
        /// Closes a BeginInit/EndInit pair on a component that implements ISupportInitialize.
        /// Property changes made between the two calls are applied together here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInit(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// Pairs with an earlier SuspendLayout on the same control. Passing true lays out pending
        /// changes immediately.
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
        /// Casts to XtraForm, so a plain Form throws here even though ResumeControlLayout would
        /// accept it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object form, bool performLayout)
        {
            ((XtraForm)form).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ForceTextRenderPaint()
        {
            DevExpress.Utils.Paint.XPaint.ForceTextRenderPaint();
        }

        /// <summary>
        /// Shows the form modally and blocks until it closes. It returns the DialogResult set by
        /// the form or by its buttons.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ForceApiPaint()
        {
            DevExpress.Utils.Paint.XPaint.ForceAPIPaint();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStartupRoutine()
        {
            b.s.DycTmKFzxfyX4();
        }

        /// <summary>
        /// Returns the caption/version value from SysCfg as an object, typically to be passed to
        /// FormatText.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppCaptionVersionNo()
        {
            return SysCfg.AppCaptionVersionNo;
        }

        /// <summary>
        /// Replaces {0} in the format with arg. For example, "Till {0}" with 3 gives "Till 3". A
        /// null format throws ArgumentNullException, and a placeholder such as {1} throws
        /// FormatException because only one argument is supplied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatText(object format, object arg)
        {
            return string.Format((string)format, arg);
        }

        /// <summary>
        /// Makes the tray icon visible or hidden in the notification area.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNotifyVisible(object notifyIcon, bool value)
        {
            ((NotifyIcon)notifyIcon).Visible = value;
        }

        /// <summary>
        /// Timeout is in milliseconds. NotifyIcon throws ArgumentOutOfRangeException when it is
        /// negative and ArgumentException when the text is null or empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowNotifyBalloonTip(object notifyIcon, int timeout, object title, object text, ToolTipIcon icon)
        {
            ((NotifyIcon)notifyIcon).ShowBalloonTip(timeout, (string)title, (string)text, icon);
        }

        /// <summary>
        /// Returns the shared AutoBackup instance, to be passed to StartAutoBackup or
        /// StopAutoBackup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAutoBackup()
        {
            return AutoBackup.Instance;
        }

        /// <summary>
        /// Starts the backup instance obtained from GetAutoBackup; StopAutoBackup must be given the
        /// same object to stop it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartAutoBackup(object backup)
        {
            ((AutoBackup)backup).Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarItemVisibility(object item, DevExpress.XtraBars.BarItemVisibility visibility)
        {
            ((DevExpress.XtraBars.BarItem)item).Visibility = visibility;
        }

        /// <summary>
        /// Forwards to ThisPublic.InitComboPayType; the combo must be a ComboBoxEdit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitComboPayType(object combo)
        {
            ThisPublic.InitComboPayType((ComboBoxEdit)combo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitComboSellers(object combo)
        {
            ThisPublic.InitComboSellers((ComboBoxEdit)combo);
        }

        /// <summary>
        /// The handler must be a FormClosingEventHandler. Inside it, SetCancel can stop the close
        /// and GetCloseReason tells why the form is closing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosing(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlKeyDown(object control, object handler)
        {
            ((Control)control).KeyDown += (KeyEventHandler)handler;
        }

        /// <summary>
        /// Passes the view to DevFunc.InitGrid; it must be a GridView.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitGrid(object view)
        {
            DevFunc.InitGrid((GridView)view);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddViewDoubleClick(object view, object handler)
        {
            ((BaseView)view).DoubleClick += (EventHandler)handler;
        }

        /// <summary>
        /// The view must be a ColumnView, so both grid and card style views are accepted, unlike
        /// GetOptionsView.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFocusedRowChanged(object view, object handler)
        {
            ((ColumnView)view).FocusedRowChanged += (FocusedRowChangedEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddViewKeyDown(object view, object handler)
        {
            ((BaseView)view).KeyDown += (KeyEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLeave(object control, object handler)
        {
            ((Control)control).Leave += (EventHandler)handler;
        }

        /// <summary>
        /// EditValueChanging fires before the value is stored, so a handler can still reject the
        /// new value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEditValueChanging(object edit, object handler)
        {
            ((BaseEdit)edit).EditValueChanging += (ChangingEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLangManage()
        {
            return LangManage.Instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnConfig()
        {
            return DevColumnConfig.Instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlName(object control)
        {
            return ((Control)control).Name;
        }

        /// <summary>
        /// Hooks the view's column configuration to a context menu under a string key, for example
        /// one built from GetControlName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitGridColumnConfig(object config, object view, object menu, object key)
        {
            ((DevColumnConfig)config).InitGridColumnConfig((BaseView)view, (ContextMenuStrip)menu, (string)key);
        }

        /// <summary>
        /// Returns the table's DataColumnCollection, which is what AddDataColumn expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableColumns(object table)
        {
            return ((DataTable)table).Columns;
        }

        /// <summary>
        /// DataColumnCollection.Add throws DuplicateNameException when a column with that name
        /// already exists. It returns the new DataColumn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddDataColumn(object columns, object name, Type type)
        {
            return ((DataColumnCollection)columns).Add((string)name, type);
        }

        /// <summary>
        /// Binding a new data source replaces the old one; the grid rebuilds its rows from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridDataSource(object gridControl, object dataSource)
        {
            ((Grid.GridControl)gridControl).DataSource = dataSource;
        }

        /// <summary>
        /// Works for FormClosingEventArgs as well, because they derive from CancelEventArgs.
        /// Setting true keeps the form open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCancel(object args, bool value)
        {
            ((System.ComponentModel.CancelEventArgs)args).Cancel = value;
        }

        /// <summary>
        /// Counts data rows in the view only; group rows are not included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDataRowCount(object view)
        {
            return ((BaseView)view).DataRowCount;
        }

        /// <summary>
        /// Lets a closing handler tell, for example, a user close from a Windows shutdown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static CloseReason GetCloseReason(object args)
        {
            return ((FormClosingEventArgs)args).CloseReason;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PlayOkSound()
        {
            ZalneNex.PublicFunc.PlayOKSound();
        }

        /// <summary>
        /// Returns the answer to the question dialog as a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AskQuestion(object message)
        {
            return ZalneNex.Dev.PublicFunc.MsgQuestion((string)message);
        }

        /// <summary>
        /// Returns the dialog result from dlgBackupConfirm.DoBackup unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult DoBackupConfirm()
        {
            return dlgBackupConfirm.DoBackup();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataMgr()
        {
            return DataMgr.Instance;
        }

        /// <summary>
        /// Returns the bool from DataMgr.Backup on the instance from GetDataMgr.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool BackupData(object dataMgr)
        {
            return ((DataMgr)dataMgr).Backup();
        }

        /// <summary>
        /// Must receive the same instance passed to StartAutoBackup, which is what GetAutoBackup
        /// returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StopAutoBackup(object backup)
        {
            ((AutoBackup)backup).Stop();
        }

        /// <summary>
        /// Disposing a component releases its resources; it should not be used afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeComponent(object component)
        {
            ((System.ComponentModel.Component)component).Dispose();
        }

        /// <summary>
        /// Reading Handle creates the native window if it does not exist yet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IntPtr GetHandle(object control)
        {
            return ((Control)control).Handle;
        }

        /// <summary>
        /// KeyCode leaves out modifier keys: Ctrl+S gives Keys.S, and IsControlDown reports the
        /// Ctrl part.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Keys GetKeyCode(object args)
        {
            return ((KeyEventArgs)args).KeyCode;
        }

        /// <summary>
        /// Raises the button's Click as if it had been pressed, so keyboard shortcuts can reuse the
        /// button's handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformButtonClick(object button)
        {
            ((BaseButton)button).PerformClick();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHelpManager()
        {
            return HelpManager.Instance;
        }

        /// <summary>
        /// Registers a target with the help manager under the given HelpType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddHelp(object manager, object target, HelpType htType)
        {
            ((HelpManager)manager).Add(target, htType);
        }

        /// <summary>
        /// Same arguments as AddHelp but goes through HelpManager.AddClick.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddHelpClick(object manager, object target, HelpType htType)
        {
            ((HelpManager)manager).AddClick(target, htType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTipInfo(object control)
        {
            ZalneNex.Dev.Help.TipManager.SetTipInfo((BaseControl)control);
        }

        /// <summary>
        /// Returns the result of DlMath.Round unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundValue(double value)
        {
            return DlMath.Round(value);
        }

        /// <summary>
        /// Passes the total and the preferential amount to dlgPreferential.Show in that order and
        /// returns its double result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ShowPreferential(double dbTotal, double dbPreferential)
        {
            return dlgPreferential.Show(dbTotal, dbPreferential);
        }

        /// <summary>
        /// Select activates the control; FocusControl instead calls Focus and reports whether focus
        /// moved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectControl(object control)
        {
            ((Control)control).Select();
        }

        /// <summary>
        /// Rounds toward zero: 12.9 gives 12 and -12.9 gives -12.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double TruncateValue(double value)
        {
            return Math.Truncate(value);
        }

        /// <summary>
        /// SendKeys.Send types into the active window. Characters such as +, ^, %, ~ and braces are
        /// key codes, so "{TAB}" sends Tab rather than the literal text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SendKeysText(object keys)
        {
            SendKeys.Send((string)keys);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// A null text passes the cast and then throws NullReferenceException on Trim.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        /// <summary>
        /// Ordinal and case-sensitive: "A" and "a" differ, while two nulls count as equal.
        /// TextDiffers returns the opposite result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TextEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowTextEditError(object edit, object message)
        {
            DevFunc.TextEditMsgError((TextEdit)edit, (string)message);
        }

        /// <summary>
        /// Reports whether the in-place editor of the control is currently open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEditorActive(object edit)
        {
            return ((BaseEdit)edit).IsEditorActive;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsFocused(object control)
        {
            return ((Control)control).Focused;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }

        /// <summary>
        /// Exact negation of TextEquals under the same ordinal rules.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TextDiffers(object left, object right)
        {
            return (string)left != (string)right;
        }

        /// <summary>
        /// The item must be a BarCheckItem; other bar items throw here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarChecked(object item, bool value)
        {
            ((DevExpress.XtraBars.BarCheckItem)item).Checked = value;
        }

        /// <summary>
        /// Close raises FormClosing, so a handler that sets Cancel through SetCancel keeps the form
        /// open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        /// <summary>
        /// Forwards to BoxHandler.OpenBox with no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OpenCashBox()
        {
            BoxHandler.OpenBox();
        }

        /// <summary>
        /// Returns false when the control cannot take focus, for example when it is hidden or
        /// disabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object control)
        {
            return ((Control)control).Focus();
        }

        /// <summary>
        /// Selects the whole text of the editor so the next keystroke replaces it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectAllText(object edit)
        {
            ((BaseEdit)edit).SelectAll();
        }

        /// <summary>
        /// Marking the key as handled stops further processing of that key event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHandled(object args, bool value)
        {
            ((KeyEventArgs)args).Handled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlDown(object args)
        {
            return ((KeyEventArgs)args).Control;
        }
    }
}
