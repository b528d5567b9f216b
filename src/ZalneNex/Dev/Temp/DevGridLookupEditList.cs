/*
 * Wraps a DevExpress GridLookUpEdit so that its dropdown grid gets explicit columns, a popup sized
 * to its rows and columns, a second text display field, and optional entry of values that are not
 * yet in the bound DataTable. The constructor stores the wrapper in the editor's Tag and calls
 * InitLookUpEdit, which adds a second button and subscribes four handlers; Reset unsubscribes
 * them, removes that button and clears the data. AddColumn adds to the total width that Resize
 * reads, so columns added after SetDataSource do not widen the popup until Resize runs again. Text
 * typed in but not found becomes a new table row with a negative key, and SaveNewData later passes
 * the editor and ObjArgSave to SaveNewHandler.
 */
using System;
using System.Data;
using System.Drawing;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace ZalneNex.Dev.Temp
{
    /// <summary>
    /// 部分地方需要定制的下拉编辑框公共类
    /// </summary>
    public class DevGridLookUpEditList
    {
        /// <summary>
        /// 保存新记录的委托
        /// </summary>
        public delegate bool DeleSaveNew(GridLookUpEdit gridLookUpEdit, object argSave);

        /// <summary>
        /// 增加新纪录的回调
        /// </summary>
        public DeleSaveNew SaveNewHandler;

        /// <summary>
        /// 绑定的编辑框
        /// </summary>
        protected GridLookUpEdit lookUpEdit;

        /// <summary>
        /// 所有列的总宽度
        /// </summary>
        private int m_widthAll;

        /// <summary>
        /// 编辑框初始字体颜色
        /// </summary>
        protected Color m_colorInit;

        /// <summary>
        /// 要保存的对对象
        /// </summary>
        private object m_objArgSave = null;

        /// <summary>
        /// 保存的对象
        /// </summary>
        public object ObjArgSave
        {
            get
            {
                return m_objArgSave;
            }
            set
            {
                // The object is passed unchanged to SaveNewHandler by SaveNewData, and Reset sets
                // it back to null.
                m_objArgSave = value;
            }
        }

        /// <summary>
        /// 下拉框最多显示的行数
        /// </summary>
        protected readonly int MAX_DISPLAY_ROW_COUNT;

        /// <summary>
        /// 数据为空时提示的内容
        /// </summary>
        public string NullText
        {
            get
            {
                return lookUpEdit.Properties.NullText;
            }
            set
            {
                // Writes straight to the editor, replacing the default that InitLookUpEdit set in
                // the constructor.
                lookUpEdit.Properties.NullText = value;
            }
        }

        /// <summary>
        /// 编辑框的关联字段
        /// </summary>
        public string ValueMember
        {
            get
            {
                return lookUpEdit.Properties.ValueMember;
            }
            set
            {
                lookUpEdit.Properties.ValueMember = value;
            }
        }

        /// <summary>
        /// 显示字段
        /// </summary>
        public string DisplayMember
        {
            get
            {
                return lookUpEdit.Properties.DisplayMember;
            }
            set
            {
                lookUpEdit.Properties.DisplayMember = value;
            }
        }

        /// <summary>
        /// 辅助字段，如代号,名称时，代码显示为该字段。
        /// </summary>
        public String DisplayMember2
        {
            get
            {
                return this.m_strDisplayMember2;
            }
            set
            {
                // Must name a column of the bound table, because lookUpEdit_ProcessNewValue and
                // lookUpEdit_CustomDisplayText both index rows by it.
                this.m_strDisplayMember2 = value;
            }
        }

        /// <summary>
        /// 辅助字段，如代号,名称时，代码显示为该字段。
        /// </summary>
        private String m_strDisplayMember2;

        /// <summary>
        /// 设置编辑框数据来源
        /// </summary>
        /// <param name="dt">数据来源</param>
        public void SetDataSource(DataTable dt)
        {
            // The source is assigned first because Resize reads it back from the editor.
            this.lookUpEdit.Properties.DataSource = dt;
            this.Resize();
        }

        /// <summary>
        /// 调整编辑框大小，以便适合增加或减少的记录数
        /// </summary>
        protected void Resize()
        {
            DataTable dt = null;
            int nRows, nHeight;
            // Expects the source to be a non-null DataTable, as SetDataSource provides.
            dt = this.lookUpEdit.Properties.DataSource as DataTable;
            nRows = dt.Rows.Count;

            if (nRows > MAX_DISPLAY_ROW_COUNT)
            {
                nRows = MAX_DISPLAY_ROW_COUNT;
            }
            // The row count is capped at MAX_DISPLAY_ROW_COUNT, and one extra 25-pixel unit is
            // added: 3 rows give 3*25+25 = 100, and 30 rows are capped at 10, giving 275.
            nHeight = nRows * 25 + 25;
            // The width is the sum of all AddColumn widths plus 40; for example, columns of 80 and
            // 120 give 240.
            this.lookUpEdit.Properties.PopupFormSize = new Size(m_widthAll + 40, nHeight);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="edit">绑定编辑框</param>
        public DevGridLookUpEditList(GridLookUpEdit edit)
        {
            // The readonly cap can only be set here, so every instance allows 10 visible rows.
            this.MAX_DISPLAY_ROW_COUNT = 10;
            m_colorInit = Color.Black;
            this.lookUpEdit = edit;
            // Lets code that holds only the editor reach this wrapper; Reset clears the link.
            this.lookUpEdit.Tag = this;
            // Runs last, because it needs lookUpEdit to be assigned.
            this.InitLookUpEdit();
        }

        /// <summary>
        /// 是否允许输入新的记录
        /// </summary>
        private bool m_bAllowInputNew = false;
        /// <summary>
        /// 是否允许输入新的记录
        /// </summary>
        public bool AllowInputNew
        {
            get
            {
                return m_bAllowInputNew;
            }
            set
            {
                m_bAllowInputNew = value;
            }
        }

        /// <summary>
        /// 保存不存在的新数据
        /// 需要已经设置录入框、定义新键名和值
        /// </summary>
        /// <returns>True-数据输出已经保存自己实现，否则等于自动保存</returns>
        public bool SaveNewData()
        {
            if (!this.m_bAllowInputNew)
            {
                return false;
            }
            // Returns false when new input is disabled or no handler is set; otherwise it returns
            // the handler's result, and the && keeps a null delegate from being invoked.
            return SaveNewHandler != null && this.SaveNewHandler(this.lookUpEdit, this.m_objArgSave);
        }

        /// <summary>
        /// 重置（特别注意释放它绑定的回调）
        /// </summary>
        public void Reset()
        {
            this.lookUpEdit.Tag = null;
            this.lookUpEdit.Properties.DataSource = null;
            this.lookUpEdit.EditValue = null;
            // Removes the same handler methods that InitLookUpEdit subscribed, so the editor no
            // longer calls into this instance.
            this.lookUpEdit.CustomDisplayText -= this.lookUpEdit_CustomDisplayText;
            this.lookUpEdit.ButtonClick -= this.lookUpEdit_ButtonClick;
            this.lookUpEdit.ProcessNewValue -= this.lookUpEdit_ProcessNewValue;
            this.lookUpEdit.Properties.View.FocusedRowChanged -= this.View_FocusedRowChanged;
            // Removes the button that InitLookUpEdit added, relying on it still sitting at index
            // 1.
            this.lookUpEdit.Properties.Buttons.RemoveAt(1);
            this.lookUpEdit.Properties.View.Columns.Clear();
            this.m_bAllowInputNew = false;
            this.ObjArgSave = null;
            this.SaveNewHandler = null;
        }

        /// <summary>
        /// 初始化编辑框
        /// </summary>
        protected void InitLookUpEdit()
        {
            this.lookUpEdit.Properties.NullText = StringResource.NullText_AllCaption;
            this.lookUpEdit.Properties.ValueMember = StringResource.DefaultValue_AllCaption;
            // ValueMember and DisplayMember start with the same default field name until callers
            // set them through the properties.
            this.lookUpEdit.Properties.DisplayMember = StringResource.DefaultValue_AllCaption;
            // Standard style lets the user type free text, which reaches
            // lookUpEdit_ProcessNewValue when it matches no row.
            this.lookUpEdit.Properties.TextEditStyle = TextEditStyles.Standard;
            this.lookUpEdit.Properties.AutoComplete = false;
            // lookUpEdit_ButtonClick and Reset refer to this button as Buttons[1], so the editor
            // is expected to hold exactly one button before it is added.
            EditorButton btn = new EditorButton(ButtonPredefines.Right, StringResource.NullText_AddNewCaption);
            this.lookUpEdit.Properties.Buttons.Add(btn);
            this.lookUpEdit.ButtonClick += new ButtonPressedEventHandler(this.lookUpEdit_ButtonClick);
            // With auto-population off, the grid shows only the columns from AddColumn, and fixed
            // widths keep the popup width in line with the total width.
            this.lookUpEdit.Properties.View.OptionsBehavior.AutoPopulateColumns = false;
            this.lookUpEdit.Properties.View.OptionsView.ColumnAutoWidth = false;
            this.lookUpEdit.Properties.AllowNullInput = DefaultBoolean.True;
            this.lookUpEdit.ProcessNewValue += new ProcessNewValueEventHandler(this.lookUpEdit_ProcessNewValue);
            this.lookUpEdit.Properties.View.FocusedRowChanged += new FocusedRowChangedEventHandler(this.View_FocusedRowChanged);
            this.lookUpEdit.CustomDisplayText += new CustomDisplayTextEventHandler(this.lookUpEdit_CustomDisplayText);
        }

        /// <summary>
        /// 改变编辑框的字体颜色
        /// </summary>
        /// <param name="bNullColor"></param>
        protected void ChangeForeColor(bool bNullColor)
        {
            // Gray marks an empty value; otherwise the initial color, black, is restored.
            this.lookUpEdit.ForeColor = bNullColor ? Color.Gray : m_colorInit;
        }

        /// <summary>
        /// 新操作值创建时的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void lookUpEdit_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            // Text is ignored when new input is disabled or when the typed text is blank after
            // trimming.
            if (!this.m_bAllowInputNew)
            {
                return;
            }
            if ((e.DisplayValue.ToString()).Trim() == "")
            {
                return;
            }
            DataTable dt = null;
            dt = this.lookUpEdit.Properties.DataSource as DataTable;
            if (dt == null)
            {
                return;
            }
            foreach (DataRow dr1 in dt.Rows)
            {
                // The trimmed input is compared exactly against the DisplayMember2 column, not
                // against DisplayMember.
                if (dr1[this.m_strDisplayMember2].ToString() == (e.DisplayValue.ToString()).Trim())
                {
                    // If the editor still holds the raw typed string, it is replaced with the
                    // matched row's key; the method returns without setting Handled, so no row is
                    // added.
                    if (this.lookUpEdit.EditValue is string)
                    {
                        this.lookUpEdit.EditValue = dr1[this.lookUpEdit.Properties.ValueMember];
                    }
                    return;
                }
            }
            DataRow dr = dt.NewRow();
            // New rows get a negative key one past the row count: a table with 4 rows gives -5.
            dr[this.lookUpEdit.Properties.ValueMember] = -1 * (dt.Rows.Count + 1);
            // Both display columns store the untrimmed text, while the match above used the
            // trimmed text.
            dr[this.lookUpEdit.Properties.DisplayMember] = e.DisplayValue.ToString();
            dr[this.m_strDisplayMember2] = e.DisplayValue.ToString();
            dt.Rows.Add(dr);
            // Handled tells the editor the typed value is accepted now that a matching row exists.
            e.Handled = true;
        }

        /// <summary>
        /// 增加单位编辑框中的列
        /// </summary>
        /// <param name="strField">单位编辑框绑定字段</param>
        /// <param name="nWidth">列宽</param>
        /// <param name="strCaption">列名</param>
        /// <returns></returns>
        public GridColumn AddColumn(String strField, int nWidth, String strCaption)
        {
            // Same as the four-argument overload, with plain formatting.
            return AddColumn(strField, nWidth, strCaption, false);
        }

        /// <summary>
        /// 增加单位编辑框中的列
        /// </summary>
        /// <param name="strField">单位编辑框绑定字段</param>
        /// <param name="nWidth">列宽</param>
        /// <param name="strCaption">列名</param>
        /// <param name="bMoney">是否为金额格式</param>
        /// <returns></returns>
        public GridColumn AddColumn(String strField, int nWidth, String strCaption, bool bMoney)
        {
            GridColumn col;
            col = (GridColumn)this.lookUpEdit.Properties.View.Columns.Add();
            col.FieldName = strField;

            col.Width = nWidth;
            // The running total is what Resize uses for the popup width.
            m_widthAll += nWidth;
            col.Caption = strCaption;

            col.Visible = true;
            // Uses the column count after the add, so columns appear in the order they were added.
            col.VisibleIndex = this.lookUpEdit.Properties.View.Columns.Count;
            if (bMoney)
            {
                col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                // "n4" shows a number with group separators and four decimal places.
                col.DisplayFormat.FormatString = "n4";
            }
            return col;
        }

        /// <summary>
        /// 点击新增按钮时清空编辑值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the button added in InitLookUpEdit clears the value; clicks on other buttons
            // are left to the editor.
            if (e.Button == this.lookUpEdit.Properties.Buttons[1])
            {
                this.lookUpEdit.EditValue = null;
            }
        }

        /// <summary>
        /// 转换显示内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lookUpEdit_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            DataTable dt = null;
            dt = this.lookUpEdit.Properties.DataSource as DataTable;
            if (dt != null)
            {
                // A null value shows the NullText in gray and skips the lookup.
                if (e.Value == null)
                {
                    this.ChangeForeColor(true);
                    return;
                }
                else
                {
                    this.ChangeForeColor(false);
                    foreach (DataRow row in dt.Rows)
                    {
                        string text = row[this.lookUpEdit.Properties.DisplayMember].ToString();
                        // Finds the first row whose DisplayMember text matches the shown text,
                        // ignoring case, and shows that row's DisplayMember2 value instead; for
                        // example, a row with name "apple co" and code "A01" turns "Apple Co" into
                        // "A01".
                        if ((text.ToUpper()) == ((e.DisplayText).ToUpper()))
                        {
                            e.DisplayText = row[this.m_strDisplayMember2].ToString();
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 行改变时，处理本地 EditValue
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void View_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // A negative handle means no data row has focus; if the grid has rows, focus moves
            // back to the first one.
            if (e.FocusedRowHandle < 0)
            {
                if (this.lookUpEdit.Properties.View.RowCount > 0)
                {
                    this.lookUpEdit.Properties.View.FocusedRowHandle = (0);
                }
            }
        }
    }
}
