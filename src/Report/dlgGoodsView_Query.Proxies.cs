/*
 * Static wrapper members of dlgGoodsView_Query. Each takes loosely typed object arguments, casts
 * them to a concrete string, WinForms or DevExpress type, and performs a single property set, call
 * or event subscription. A wrong argument type raises InvalidCastException at the cast, and a null
 * target raises NullReferenceException at the member access. Several helpers work as pairs or
 * chains: begin/end initialisation, suspend/resume layout, getting a collection and then adding to
 * it, and getting an appearance and then setting its image and options. The static constructor
 * runs InitRuntime before clearing the shared filter text.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using ZalneNex.Utility;

namespace obriTro.Report
{
    public partial class dlgGoodsView_Query : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs once per process before the class is first used. s_strFilter is static, so its
        /// value is shared by every instance of the dialog rather than reset per instance here.
        /// </summary>
        static dlgGoodsView_Query()
        {
            InitRuntime();
            s_strFilter = "";
        }

        /// <summary>
        /// Blocks until the form closes and returns the DialogResult it closed with. The argument
        /// must be a Form or a subclass of Form.
        /// </summary>
        internal static System.Windows.Forms.DialogResult ShowFormDialog(object form)
        {
            return ((System.Windows.Forms.Form)form).ShowDialog();
        }

        /// <summary>
        /// Returns a constant and reads no state, like ReturnFalse below.
        /// </summary>
        internal static bool ReturnTrue()
        {
            return true;
        }

        internal static bool ReturnFalse()
        {
            return false;
        }

        /// <summary>
        /// Makes the same b.s call that Program.Main makes before it creates any form.
        /// </summary>
        internal static void InitRuntime()
        {
            b.s.DycTmKFzxfyX4();
        }

        internal static void SetChecked(object target, bool value)
        {
            ((DevExpress.XtraEditors.CheckEdit)target).Checked = value;
        }

        /// <summary>
        /// Pass the returned object as the manager argument of AddHelp or AddHelpClick; both cast
        /// it back to HelpManager.
        /// </summary>
        internal static object GetHelpManager()
        {
            return ZalneNex.Utility.HelpManager.Instance;
        }

        internal static void AddHelp(object manager, object control, ZalneNex.Utility.HelpType htType)
        {
            ((ZalneNex.Utility.HelpManager)manager).Add(control, htType);
        }

        internal static void AddHelpClick(object manager, object control, ZalneNex.Utility.HelpType htType)
        {
            ((ZalneNex.Utility.HelpManager)manager).AddClick(control, htType);
        }

        internal static bool GetChecked(object target)
        {
            return ((DevExpress.XtraEditors.CheckEdit)target).Checked;
        }

        /// <summary>
        /// Returns the editor's current decimal Value, not its displayed text.
        /// </summary>
        internal static decimal GetCalcValue(object target)
        {
            return ((DevExpress.XtraEditors.CalcEdit)target).Value;
        }

        /// <summary>
        /// Only placeholder index 0 may appear in the format; "{1}" throws FormatException.
        /// Example: FormatOne("{0:N2}", 3.5m) gives "3.50" under a culture that uses a dot as the
        /// decimal separator.
        /// </summary>
        internal static object FormatOne(object format, object arg)
        {
            return string.Format((string)format, arg);
        }

        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// args must be an actual object[]; it fills the params array, so "{0}-{1}" with { "a", "b"
        /// } gives "a-b".
        /// </summary>
        internal static object FormatMany(object format, object args)
        {
            return string.Format((string)format, (object[])args);
        }

        internal static int GetLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// Remove throws ArgumentOutOfRangeException when startIndex is negative or startIndex plus
        /// count exceeds the length. Example: "a,b," has length 4, and RemoveChars(text, 4 - 1, 1)
        /// gives "a,b". With an empty string the same pattern gives start -1 and throws.
        /// </summary>
        internal static object RemoveChars(object text, int startIndex, int count)
        {
            return ((string)text).Remove(startIndex, count);
        }

        internal static void SetEnabled(object target, bool value)
        {
            ((System.Windows.Forms.Control)target).Enabled = value;
        }

        internal static void DisposeObject(object target)
        {
            ((System.IDisposable)target).Dispose();
        }

        /// <summary>
        /// Calls the form's Dispose(bool), which is reachable here because this code is inside the
        /// class.
        /// </summary>
        internal static void DisposeForm(object target, bool disposing)
        {
            ((dlgGoodsView_Query)target).Dispose(disposing);
        }

        internal static object GetCalcProperties(object target)
        {
            return ((DevExpress.XtraEditors.CalcEdit)target).Properties;
        }

        /// <summary>
        /// Each BeginInitOf must be matched by an EndInitOf on the same object. The component
        /// defers applying its settings until EndInit.
        /// </summary>
        internal static void BeginInitOf(object target)
        {
            ((System.ComponentModel.ISupportInitialize)target).BeginInit();
        }

        internal static object GetCheckProperties(object target)
        {
            return ((DevExpress.XtraEditors.CheckEdit)target).Properties;
        }

        /// <summary>
        /// Pairs with ResumeControlLayout. Layout passes are held back until then, so many property
        /// sets cause only one relayout.
        /// </summary>
        internal static void SuspendControlLayout(object target)
        {
            ((System.Windows.Forms.Control)target).SuspendLayout();
        }

        internal static void SuspendFormLayout(object target)
        {
            ((DevExpress.XtraEditors.XtraForm)target).SuspendLayout();
        }

        /// <summary>
        /// When the dialog is shown modally, clicking this button closes it and returns the given
        /// DialogResult to ShowFormDialog's caller.
        /// </summary>
        internal static void SetButtonDialogResult(object target, System.Windows.Forms.DialogResult value)
        {
            ((DevExpress.XtraEditors.BaseButton)target).DialogResult = value;
        }

        internal static void SetLocation(object target, System.Drawing.Point value)
        {
            ((System.Windows.Forms.Control)target).Location = value;
        }

        internal static void SetName(object target, object value)
        {
            ((System.Windows.Forms.Control)target).Name = (string)value;
        }

        internal static void SetSize(object target, System.Drawing.Size value)
        {
            ((System.Windows.Forms.Control)target).Size = value;
        }

        internal static void SetTabIndex(object target, int value)
        {
            ((System.Windows.Forms.Control)target).TabIndex = value;
        }

        internal static void SetText(object target, object value)
        {
            ((System.Windows.Forms.Control)target).Text = (string)value;
        }

        internal static void AddClickHandler(object target, object handler)
        {
            ((System.Windows.Forms.Control)target).Click += (System.EventHandler)handler;
        }

        internal static void SetEditValue(object target, object value)
        {
            ((DevExpress.XtraEditors.BaseEdit)target).EditValue = value;
        }

        /// <summary>
        /// Returns the repository item's button collection, which is the object AddButtons expects;
        /// AddButtons does not take the repository item itself.
        /// </summary>
        internal static object GetButtons(object target)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)target).Buttons;
        }

        internal static void AddButtons(object target, object buttons)
        {
            ((DevExpress.XtraEditors.Controls.EditorButtonCollection)target).AddRange((DevExpress.XtraEditors.Controls.EditorButton[])buttons);
        }

        /// <summary>
        /// Sets how many digits after the decimal point the calculator editor keeps.
        /// </summary>
        internal static void SetPrecision(object target, int value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit)target).Precision = value;
        }

        internal static void SetToolTipText(object target, object value)
        {
            ((DevExpress.Utils.ToolTipItem)target).Text = (string)value;
        }

        internal static object GetToolTipItems(object target)
        {
            return ((DevExpress.Utils.SuperToolTip)target).Items;
        }

        /// <summary>
        /// Returns the index at which the tooltip item was inserted into the collection.
        /// </summary>
        internal static int AddToolTipItem(object items, object item)
        {
            return ((DevExpress.Utils.ToolTipItemCollection)items).Add((DevExpress.Utils.BaseToolTipItem)item);
        }

        internal static void SetSuperTip(object target, object value)
        {
            ((DevExpress.XtraEditors.BaseControl)target).SuperTip = (DevExpress.Utils.SuperToolTip)value;
        }

        internal static void SetCheckCaption(object target, object value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)target).Caption = (string)value;
        }

        internal static void AddCheckedChangedHandler(object target, object handler)
        {
            ((DevExpress.XtraEditors.CheckEdit)target).CheckedChanged += (System.EventHandler)handler;
        }

        /// <summary>
        /// Pass the returned collection to AddControl; AddControl parents the control to the
        /// target.
        /// </summary>
        internal static object GetControls(object target)
        {
            return ((System.Windows.Forms.Control)target).Controls;
        }

        internal static void AddControl(object controls, object control)
        {
            ((System.Windows.Forms.Control.ControlCollection)controls).Add((System.Windows.Forms.Control)control);
        }

        internal static void SetAnchor(object target, System.Windows.Forms.AnchorStyles value)
        {
            ((System.Windows.Forms.Control)target).Anchor = value;
        }

        /// <summary>
        /// Gets the label's appearance object, which SetAppearanceImage and GetAppearanceOptions
        /// then take as their target.
        /// </summary>
        internal static object GetLabelAppearance(object target)
        {
            return ((DevExpress.XtraEditors.LabelControl)target).Appearance;
        }

        /// <summary>
        /// The image comes from the project resources and is typically passed to
        /// SetAppearanceImage.
        /// </summary>
        internal static object GetHelpImage()
        {
            return obriTro.Properties.Resources.help_example16;
        }

        internal static void SetAppearanceImage(object target, object image)
        {
            ((DevExpress.Utils.AppearanceObject)target).Image = (System.Drawing.Image)image;
        }

        internal static object GetAppearanceOptions(object target)
        {
            return ((DevExpress.Utils.AppearanceObject)target).Options;
        }

        /// <summary>
        /// The appearance's image is drawn only when UseImage is set true on the options from
        /// GetAppearanceOptions.
        /// </summary>
        internal static void SetUseImage(object target, bool value)
        {
            ((DevExpress.Utils.AppearanceOptions)target).UseImage = value;
        }

        internal static void SetLabelAutoSizeMode(object target, DevExpress.XtraEditors.LabelAutoSizeMode value)
        {
            ((DevExpress.XtraEditors.LabelControl)target).AutoSizeMode = value;
        }

        internal static void SetImageAlignToText(object target, DevExpress.XtraEditors.ImageAlignToText value)
        {
            ((DevExpress.XtraEditors.LabelControl)target).ImageAlignToText = value;
        }

        /// <summary>
        /// The returned FormatInfo is the target for SetFormatString and SetFormatType. The format
        /// string is interpreted according to the FormatType set there, for example numeric or
        /// date-time.
        /// </summary>
        internal static object GetDisplayFormat(object target)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItem)target).DisplayFormat;
        }

        internal static void SetFormatString(object target, object value)
        {
            ((DevExpress.Utils.FormatInfo)target).FormatString = (string)value;
        }

        internal static void SetFormatType(object target, DevExpress.Utils.FormatType value)
        {
            ((DevExpress.Utils.FormatInfo)target).FormatType = value;
        }

        /// <summary>
        /// These dimensions are the design-time font or DPI baseline. Scaling takes effect
        /// according to the mode set by SetAutoScaleMode.
        /// </summary>
        internal static void SetAutoScaleDimensions(object target, System.Drawing.SizeF value)
        {
            ((System.Windows.Forms.ContainerControl)target).AutoScaleDimensions = value;
        }

        internal static void SetAutoScaleMode(object target, System.Windows.Forms.AutoScaleMode value)
        {
            ((System.Windows.Forms.ContainerControl)target).AutoScaleMode = value;
        }

        internal static void SetClientSize(object target, System.Drawing.Size value)
        {
            ((System.Windows.Forms.Form)target).ClientSize = value;
        }

        /// <summary>
        /// Behaves the same as GetControls, and the result is used with AddControl in the same way.
        /// </summary>
        internal static object GetFormControls(object target)
        {
            return ((System.Windows.Forms.Control)target).Controls;
        }

        internal static void SetFormBorderStyle(object target, System.Windows.Forms.FormBorderStyle value)
        {
            ((System.Windows.Forms.Form)target).FormBorderStyle = value;
        }

        internal static void SetMaximizeBox(object target, bool value)
        {
            ((System.Windows.Forms.Form)target).MaximizeBox = value;
        }

        internal static void SetMinimizeBox(object target, bool value)
        {
            ((System.Windows.Forms.Form)target).MinimizeBox = value;
        }

        internal static void SetFormName(object target, object value)
        {
            ((System.Windows.Forms.Control)target).Name = (string)value;
        }

        internal static void SetStartPosition(object target, System.Windows.Forms.FormStartPosition value)
        {
            ((System.Windows.Forms.Form)target).StartPosition = value;
        }

        /// <summary>
        /// The handler runs when the form is first loaded, before it becomes visible.
        /// </summary>
        internal static void AddLoadHandler(object target, object handler)
        {
            ((System.Windows.Forms.Form)target).Load += (System.EventHandler)handler;
        }

        internal static void EndInitOf(object target)
        {
            ((System.ComponentModel.ISupportInitialize)target).EndInit();
        }

        /// <summary>
        /// Passing false only re-enables layout. A following PerformControlLayout call then forces
        /// the single pending layout pass.
        /// </summary>
        internal static void ResumeControlLayout(object target, bool performLayout)
        {
            ((System.Windows.Forms.Control)target).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object target)
        {
            ((System.Windows.Forms.Control)target).PerformLayout();
        }

        /// <summary>
        /// Pairs with SuspendFormLayout; passing false leaves layout to a later
        /// PerformControlLayout on the form.
        /// </summary>
        internal static void ResumeFormLayout(object target, bool performLayout)
        {
            ((DevExpress.XtraEditors.XtraForm)target).ResumeLayout(performLayout);
        }
    }
}
