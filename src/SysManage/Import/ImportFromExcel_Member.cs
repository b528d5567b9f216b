/*
 * Turns spreadsheet rows into member records and then saves them to the database. InitTitle lists
 * the expected columns. ParseRowData turns each row into a MemberInfo held in m_listData. DoImport
 * then writes the whole list inside a single transaction. It commits only if every member is
 * saved, and otherwise rolls back.
 */
using System;
using System.Linq;
using System.Data;
using ZalneNex;
using obriTro.Data;
using obriTro.Data.Model;

namespace obriTro.SysManage.Import
{
    public class ImportFromExcel_Member : ImportFromExcelEx
    {
        /// <summary>
        /// Only 卡号 and 姓名 are added with false. ParseRowData rejects an empty value in any column
        /// whose AllowEmpty entry is false.
        /// </summary>
        protected override void InitTitle()
        {
            AddCol("性别", true);
            AddCol("卡号", false);
            AddCol("姓名", false);
            AddCol("开卡日期", true);
            AddCol("积分", true);
            AddCol("会员折扣", true);
            AddCol("是否有会员价", true);
            AddCol("生日", true);
            AddCol("生日短信提醒", true);
            AddCol("电话", true);
            AddCol("证件号码", true);
            AddCol("邮箱", true);
            AddCol("Q&Q", true);
            AddCol("地址", true);
            AddCol("备注", true);
        }

        //返回空字符串表示成功。
        public override string ParseRowData(DataRow dr, int nRowIndex)
        {
            // Returns an error message and leaves m_listData unchanged as soon as a required
            // column is empty, so a partly filled member is never kept.
            MemberInfo mi = new MemberInfo();

            for (int nCol = 0; nCol < ExcelData.Columns.Count; nCol++)
            {
                string strValue = ((string)dr[nCol].ToString()).Trim();
                string strColName = ExcelData.Columns[nCol].ColumnName;

                if (!m_dictCol[strColName].AllowEmpty && strValue == "")
                {
                    return string.Format("第{0}行插入数据时，{1}不能为空", nRowIndex, strColName);
                }

                switch (strColName)
                {
                    case "性别":
                        mi.类型 = strValue;
                        break;
                    case "卡号":
                        mi.卡号 = strValue;
                        break;
                    case "姓名":
                        mi.姓名 = strValue;
                        break;
                    case "开卡日期":
                        //开卡日期
                        DateTime dt_open = GetDateValue(strValue);
                        // GetDateValue returning DateTime.MinValue is treated as no usable date,
                        // so the current time is used.
                        if (dt_open == DateTime.MinValue)
                        {
                            dt_open = DateTime.Now;
                        }

                        mi.开卡日期 = dt_open;
                        break;
                    case "积分":
                        //积分
                        mi.初始积分 = GetDoubleValue(strValue, 2);
                        // The imported value sets both the initial and the current points, so a
                        // new member starts with that balance.
                        mi.积分 = mi.初始积分;
                        break;
                    case "会员折扣":
                        //会员折扣
                        mi.会员折扣 = GetDoubleValue(strValue, 2);
                        break;
                    case "是否有会员价":
                        // A blank cell counts as yes; any text other than "是" gives 0.
                        if (strValue == "是" || strValue == "")
                        {
                            mi.使用会员价 = 1;
                        }
                        else
                        {
                            mi.使用会员价 = 0;
                        }
                        break;
                    case "生日":
                        DateTime dt_birthday = GetDateValue(strValue);
                        if (dt_birthday == DateTime.MinValue)
                        {
                            dt_birthday = DateTime.Now;
                        }

                        mi.生日 = dt_birthday;
                        break;
                    case "生日短信提醒":
                        mi.生日提醒 = ParseBirthDayType(strValue);
                        break;
                    case "电话":
                        mi.电话 = strValue;
                        break;
                    case "证件号码":
                        mi.证件号码 = strValue;
                        break;
                    case "邮箱":
                        mi.邮箱 = strValue;
                        break;
                    case "Q&Q":
                        mi.QQ = strValue;
                        break;
                    case "地址":
                        mi.地址 = strValue;
                        break;
                    case "备注":
                        mi.备注 = strValue;
                        break;
                }

                // This runs after every column, so the pinyin code and the discount rules below
                // always reflect the values read so far.
                mi.简拼 = PublicFunc.Get拼音简码(mi.姓名);

                // A discount of 0 (blank or before the column is read) becomes 100. Any other
                // value, such as 85, also sets 使用折扣率 to 1.
                if (mi.会员折扣 == 0.0)
                {
                    mi.会员折扣 = 100.0;
                }
                else if (mi.会员折扣 != 100.0)
                {
                    mi.使用折扣率 = 1;
                }
            }

            m_listData.Add(mi);

            return "";
        }
  
        /// <summary>
        /// Matches the trimmed cell text exactly against each BirthdayInformType name and returns
        /// that member's numeric value. Text that matches no name gives 0.
        /// </summary>
        protected long ParseBirthDayType(string strValue)
        {
            foreach (BirthdayInformType item in Enum.GetValues(typeof(BirthdayInformType)))
            {
                if (item.ToString() == strValue)
                {
                    return (int)item;
                }
            }

            return 0;
        }

        protected override bool DoImport()
        {
            m_worker.ReportProgress(0, new MsgInfo(MsgType.start, m_listData.Count, "开始将会员插入数据库中......"));
            bool bRetCode = true;
            // Starts at 2 so that the first member is reported as row 2. The progress count
            // nRowCount - 2 is the number saved so far.
            int nRowCount = 2;

            //整个导入要么成功，要么失败，不能有一部分导入成功，一部分导入失败的情况
            DataMgr.Instance.BeginTrans();

            foreach (MemberInfo mi in m_listData)
            {
                // A card number already in the database stops the loop with bRetCode false, which
                // leads to the rollback below.
                bRetCode = !DataCRUD.IsMemberExist(mi.卡号);

                if (bRetCode == false)
                {
                    PostErrorData(string.Format("第{0}行读取数据时，卡号【{1}】出现相同", nRowCount, mi.卡号));
                    break;
                }

                bRetCode = DataCRUD.SaveMemberInfo(mi);

                if (bRetCode == false)
                {
                    m_worker.ReportProgress(0, new MsgInfo(MsgType.errorData, 0, string.Format("第{0}行插入数据时，卡号出现相同", nRowCount)));
                    break;
                }

                nRowCount++;

                m_worker.ReportProgress(0, new MsgInfo(MsgType.progress, nRowCount - 2, "正在插入数据库中......"));
            }

            // Also reached with an empty list, in which case the empty transaction is committed
            // and true is returned.
            if (bRetCode == true)
            {
                DataMgr.Instance.Commit();
                return true;
            }

            DataMgr.Instance.Rollback();

            return false;
        }
    }
}
