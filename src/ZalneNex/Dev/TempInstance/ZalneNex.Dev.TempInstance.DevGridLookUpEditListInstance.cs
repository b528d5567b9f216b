/*
 * Builds and fills grid lookup helpers for customer, member and empty pick lists on a
 * GridLookUpEdit. The customer and member builders reuse any helper already held in the editor's
 * Tag, setting up columns, display and value members and input options only when none exists. They
 * reload the data source on every call. The empty builder always makes a new helper over a
 * two-column string table.
 */
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalneNex.Dev.Temp;
using obriTro.Data;

namespace ZalneNex.Dev.TempInstance
{
	public class DevGridLookUpEditListInstance
	{
		public static DevGridLookUpEditList CustomerQuery(GridLookUpEdit edit, bool bAllowInputNew, bool bAllowSaveNew)
		{
			// A helper found in Tag keeps its earlier columns and flags, so bAllowInputNew and
			// bAllowSaveNew take effect only when the helper is first built.
			DevGridLookUpEditList devGridLookUpEditList = edit.Tag as DevGridLookUpEditList;
			if (devGridLookUpEditList == null)
			{
				devGridLookUpEditList = new DevGridLookUpEditList(edit);
				devGridLookUpEditList.AddColumn(StringTable.Get(64), 50, StringTable.Get(72));
				devGridLookUpEditList.AddColumn(StringTable.Get(80), 150, StringTable.Get(90));
				devGridLookUpEditList.AddColumn(StringTable.Get(100), 100, StringTable.Get(110));
				devGridLookUpEditList.ValueMember = StringTable.Get(120);
				devGridLookUpEditList.DisplayMember = StringTable.Get(128);
				devGridLookUpEditList.DisplayMember2 = StringTable.Get(154);
				devGridLookUpEditList.NullText = StringTable.Get(164);
				devGridLookUpEditList.AllowInputNew = bAllowInputNew;
				// Only with bAllowSaveNew does the helper get a handler for saving a newly typed
				// customer.
				if (bAllowSaveNew)
				{
					devGridLookUpEditList.SaveNewHandler = new DevGridLookUpEditList.DeleSaveNew(DevGridLookUpEditListSaver.SaveNewCustomer);
				}
			}
			// This runs even for a reused helper, so each call reloads the current customer rows.
			devGridLookUpEditList.SetDataSource(DataCRUD.GetCustomerInfo());
			return devGridLookUpEditList;
		}

		public static DevGridLookUpEditList CustomerQuery(GridLookUpEdit edit)
		{
			// The default customer lookup allows both typing and saving new entries.
			return DevGridLookUpEditListInstance.CustomerQuery(edit, true, true);
		}

		public static DevGridLookUpEditList MemberQuery(GridLookUpEdit edit, bool bAllowInputNew, bool bAllowSaveNew)
		{
			DevGridLookUpEditList devGridLookUpEditList = edit.Tag as DevGridLookUpEditList;
			if (devGridLookUpEditList == null)
			{
				devGridLookUpEditList = new DevGridLookUpEditList(edit);
				devGridLookUpEditList.AddColumn(StringTable.Get(188), 50, StringTable.Get(196));
				devGridLookUpEditList.AddColumn(StringTable.Get(204), 150, StringTable.Get(212));
				devGridLookUpEditList.AddColumn(StringTable.Get(220), 100, StringTable.Get(228));
				devGridLookUpEditList.AddColumn(StringTable.Get(236), 100, StringTable.Get(244));
				devGridLookUpEditList.ValueMember = StringTable.Get(252);
				devGridLookUpEditList.DisplayMember = StringTable.Get(260);
				devGridLookUpEditList.DisplayMember2 = StringTable.Get(286);
				devGridLookUpEditList.NullText = StringTable.Get(294);
				devGridLookUpEditList.AllowInputNew = bAllowInputNew;
			}
			devGridLookUpEditList.SetDataSource(DataCRUD.GetMemberInfo());
			return devGridLookUpEditList;
		}

		public static DevGridLookUpEditList MemberQuery(GridLookUpEdit edit)
		{
			// The default member lookup allows neither typing nor saving new entries.
			return DevGridLookUpEditListInstance.MemberQuery(edit, false, false);
		}

		public static DevGridLookUpEditList NothingQuery(GridLookUpEdit edit)
		{
			// Tag is not checked, so each call sets up a new helper. Its data source is an empty
			// table with two string columns, so typed input is the only way to give a value.
			DevGridLookUpEditList devGridLookUpEditList = new DevGridLookUpEditList(edit);
			devGridLookUpEditList.AddColumn(StringTable.Get(320), 150, StringTable.Get(328));
			devGridLookUpEditList.ValueMember = StringTable.Get(336);
			devGridLookUpEditList.DisplayMember = StringTable.Get(344);
			devGridLookUpEditList.DisplayMember2 = StringTable.Get(352);
			devGridLookUpEditList.NullText = StringTable.Get(360);
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add(StringTable.Get(368), typeof(string));
			dataTable.Columns.Add(StringTable.Get(376), typeof(string));
			devGridLookUpEditList.SetDataSource(dataTable);
			devGridLookUpEditList.AllowInputNew = true;
			return devGridLookUpEditList;
		}

		/// <summary>
		/// Tag must already hold a DevGridLookUpEditList. With anything else, the as-cast gives
		/// null and the call throws NullReferenceException.
		/// </summary>
		public static void Reset(GridLookUpEdit edit)
		{
			(edit.Tag as DevGridLookUpEditList).Reset();
		}

		public DevGridLookUpEditListInstance()
		{
		}
	}
}
