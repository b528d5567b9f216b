/*
 * Turns text typed into a GridLookUpEdit into a customer record. A negative EditValue marks text
 * not yet tied to a record. A name already in 客户表 is resolved to that row's ID; otherwise a new
 * CustomerInfo is saved and the list reloaded. It returns true only after EditValue has been set
 * from the table or from the new save.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using obriTro.Data;
using obriTro.Data.Model;
using ZalneNex.Db;
using ZalneNex;
using obriTro;

namespace ZalneNex.Dev.TempInstance
{
    /// <summary>
    /// 保存Dev的GridLookUpEdit，作为列表，显示系统现有的信息.
    /// .</summary>
    public class DevGridLookUpEditListSaver
    {
        /// <summary>
        /// 保存一条记录，显示名称在 list.Text字段中，ID 在list.EditValue字段中，
        /// 显示名称如果在系统数据中，不存在，就在数据库中新建一条记录，
        /// 格式为，系统内部指定
        /// </summary>
        /// <param name="list">传入 组件</param>
        /// <param name="argSave">传入Save 方法保存的类实例</param>
        /// <returns></returns>
        public static bool SaveNewCustomer(GridLookUpEdit list, object argSave)
        {
            string Name = "";
            long id = -1;
            CustomerInfo entity = null;
            if (list.EditValue == null)
            {
                return false;
            }
            // The cast expects a boxed long; any other value type throws here.
            id = (long)list.EditValue;
            // Zero or above means an existing record is already selected, so nothing is saved; -1,
            // for example, continues.
            if (id >= 0)
            {
                return false;
            }
            Name = list.Text.Trim();
            if (Name == "")
            {
                return false;
            }
            // A matching name reuses that row's ID instead of adding a second row with the same
            // name.
            if (Sqlite.IsExistToAdd("客户表", "名称", Name))
            {
                list.EditValue = Sqlite.GetRecordID("客户表", "名称", Name);
                return true;
            }
            entity = new CustomerInfo();
            entity.供货商 = Name;
            entity.简拼 = PublicFunc.Get拼音简码(Name);
            id = DataCRUD.SaveCustomerInfo(entity);
            // A non-positive ID from the save counts as failure and leaves EditValue as it was.
            if (id <= 0)
            {
                return false;
            }
            // The list is reloaded before EditValue is set so the new ID has a matching row to
            // show.
            list.Properties.DataSource = DataCRUD.GetCustomerInfo();
            list.EditValue = id;
            return true;
        }
    }
}
