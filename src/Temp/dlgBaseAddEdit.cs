/*
 * Base add/edit dialog: assigning EditID switches it to edit mode, and Exec runs the overridable
 * Edit or Add to match, both returning true unless a subclass overrides them.
 */
using System;

namespace obriTro.Temp
{
	public partial class dlgBaseAddEdit : DevExpress.XtraEditors.XtraForm
	{
		protected bool m_bIsEdit;
		protected long m_nEditID;

		public long EditID
		{
			get
			{
				return this.m_nEditID;
			}
			set
			{
				this.m_nEditID = value;
				// This also copies EditCaption to the form title, so set EditCaption before
				// EditID.
				this.IsEdit = true;
			}
		}

		public string EditCaption
		{
			get;
			set;
		}

		public bool IsEdit
		{
			get
			{
				return this.m_bIsEdit;
			}
			set
			{
				this.m_bIsEdit = value;
				this.Text = this.EditCaption;
			}
		}

		public dlgBaseAddEdit()
		{
			this.InitializeComponent();
		}

		public bool Exec()
		{
			bool result;
			if (this.m_bIsEdit)
			{
				result = this.Edit();
			}
			else
			{
				result = this.Add();
			}
			return result;
		}

		protected virtual bool Add()
		{
			return true;
		}

		protected virtual bool Edit()
		{
			return true;
		}

		private void FrmMember_Load(object sender, EventArgs e)
		{
		}
	}
}
