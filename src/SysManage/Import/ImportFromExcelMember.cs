/*
 * Imports member records from the rows of a DataTable into the database within one transaction.
 * GetData returns an empty table with one string column per NeededColumnList entry. DoImport then
 * checks and saves each row in turn. The first bad row posts an error and rolls back every save;
 * otherwise all rows are committed.
 */
using System;
using System.Data;
using ZalneNex;
using System.Data.OleDb;
using ZalneNex.Utility;
using obriTro.Data;
using obriTro.Data.Model;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace obriTro.SysManage.Import
{
    /// <summary>
    /// 会员信息导入
    /// </summary>
    public class ImportFromExcelMember:ImportFromExcelBase
    {
  

        //创建DataTable结构以便填充数据
        protected override DataTable GetData(string strFile)
        {
            DataTable dt = new DataTable();
            foreach (string column in NeededColumnList)
            {
                dt.Columns.Add(column, typeof(string));
            }
            return dt;

        }

        //导入
        protected override bool DoImport(DataTable dt)
        {
            DataRow row;
            MemberInfo memberInfo = null;

            bool bValid = true;
            // Row number used in error messages; the first data row is reported as 2, and it rises
            // by one per saved row.
            int nRow = 2;

            // Opened before the loop so every row's save is committed or rolled back together.
            DataMgr.Instance.BeginTrans();

            foreach (object obj in dt.Rows)
            {
                row = (DataRow)obj;

                // A card number already in the database rejects the whole import, not just this
                // row.
                if(DataCRUD.IsMemberExist(row[LANG.ZH_CN.卡号].ToString()))
                {
                    PostErrorData(string.Format(LANG.ZH_CN.已存在会员记录_卡号,nRow ,row[LANG.ZH_CN.卡号]));
                    // Set explicitly because bValid would otherwise still be true from the
                    // previous row.
                    bValid = false;
                    break;
                }

                memberInfo = new MemberInfo();

                // A failed parse leaves bValid false, and the break skips the save and reaches the
                // rollback.
                bValid = DateTime.TryParse(row[LANG.ZH_CN.开卡日期].ToString(),out memberInfo.开卡日期);
                if (bValid == false)
                {
                    PostErrorData(string.Format(LANG.ZH_CN.开卡日期无效_代码,nRow));
                    break;
                }

                bValid = DateTime.TryParse(row[LANG.ZH_CN.生日].ToString(), out memberInfo.生日);
                if (bValid == false)
                {
                    PostErrorData(string.Format(LANG.ZH_CN.生日无效_代码,nRow));
                    break;
                }

                memberInfo.类型 = row[LANG.ZH_CN.类型].ToString();
                memberInfo.卡号 = row[LANG.ZH_CN.卡号].ToString();
                memberInfo.姓名 = row[LANG.ZH_CN.姓名].ToString();
                memberInfo.简拼 = PublicFunc.Get拼音简码(memberInfo.姓名) ;
                memberInfo.初始积分 = DlMath.Round(GetDoubleValue(row[LANG.ZH_CN.初始积分].ToString()));
                // A new member's current points start equal to the initial points.
                memberInfo.积分 = memberInfo.初始积分;
                memberInfo.会员折扣 = DlMath.Round(GetDoubleValue(row[LANG.ZH_CN.会员折扣].ToString()));
                memberInfo.电话 = row[LANG.ZH_CN.电话].ToString();
                memberInfo.证件号码 =row[LANG.ZH_CN.证件号码].ToString();
                memberInfo.邮箱 =row[LANG.ZH_CN.邮箱].ToString();
                memberInfo.QQ = row[LANG.ZH_CN.QQ].ToString();
                memberInfo.地址 =row[LANG.ZH_CN.地址].ToString();
                memberInfo.备注 = row[LANG.ZH_CN.备注].ToString();

                bValid = DataCRUD.SaveMemberInfo(memberInfo);
                if (bValid == false)
                {
                    PostErrorData(string.Format(LANG.ZH_CN.当前行数据异常_第行 ,nRow));
                    break;
                }

                nRow++;
            }

            // An empty table never enters the loop, so bValid stays true and the method commits
            // and returns true.
            if (bValid==true)
            {
                DataMgr.Instance.Commit();
                return true;
            }
            else
            {
                DataMgr.Instance.Rollback();
                return false;
            }
        }

    }
}
