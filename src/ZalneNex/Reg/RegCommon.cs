/*
 * Stores a registration name and serial for the server or client role, a registration type and a
 * user ID in one registry section, and enforces a trial window. The trial start date is kept
 * DES-encrypted in two places, the registry and an INI file under the system folder, and each
 * place is seeded with today's date the first time it is found empty. GetCanUseDays takes the
 * smaller of the two remaining-day counts, and CanUse accepts only counts from 1 to TRY_DAYS.
 * Instances come from Instance, whose first access runs the constructor that sets the SLEncrypt
 * key and vector used by DESEncrypt and DESDecrypt.
 */
using System;
using System.Linq;
using log4net;
using Microsoft.Win32;

using ZalneNex.Reg;

namespace ZalneNex.Reg
{
    public class RegCommon
    {
        /// <summary>
        /// Trial length in days, set to 30 by the constructor; it is the full count returned on
        /// first run and also the upper bound of an accepted count.
        /// </summary>
        public int TRY_DAYS;
        static RegCommon instance;
        public static RegCommon Instance
        {
            get
            {
                // The instance is created on first access, so the SLEncrypt settings are in place
                // before any instance method encrypts or decrypts.
                if (null == instance)
                    instance = new RegCommon();
                return instance;
            }
        }

        public static bool CanReadReg()
        {
            try
            {
                // Probes access by reading the user ID and discarding the value; any exception is
                // reported through PublicFunc.ShowExceptionErr and becomes false.
                string strVal = "";
                ZalneNex.Utility.Regs.ReadItem(Const.REG_SEC, Const.KEY_USER_ID, ref strVal);
            }
            catch (Exception e)
            {
                PublicFunc.ShowExceptionErr(e
                    , System.Reflection.MethodBase.GetCurrentMethod()
                    , new string[] { });
                return false;
            }

            return true;
        }

        private RegCommon()
        {
            // 密钥和加密向量
            SLEncrypt.EncryptKey = "<ENCRYPT_KEY>";
            SLEncrypt.EncryptVect = "<ENCRYPT_VECTOR>";

            TRY_DAYS = 30;

        }

        /// <summary>
        /// bServer picks which name and serial pair is written; the other role's pair is left as it
        /// was.
        /// </summary>
        public void SaveReg(string strName, string strSN, bool bServer)
        {
            // 是否注册服务器
            if (bServer)
            {
                ZalneNex.Utility.Regs.WriteItem(Const.REG_SEC, Const.KEY_NAME_SERVER, strName);
                ZalneNex.Utility.Regs.WriteItem(Const.REG_SEC, Const.KEY_SN_SERVER, strSN);
            }
            else
            {
                ZalneNex.Utility.Regs.WriteItem(Const.REG_SEC, Const.KEY_NAME_CLIENT, strName);
                ZalneNex.Utility.Regs.WriteItem(Const.REG_SEC, Const.KEY_SN_CLIENT, strSN);
            }
        }

        public void SaveRecType(string strCount)
        {
            ZalneNex.Utility.Regs.WriteItem(Const.REG_SEC, Const.KEY_REG_TYPE, strCount);
        }

        public string ReadRegType()
        {
            string strVal = "";
            ZalneNex.Utility.Regs.ReadItem(Const.REG_SEC, Const.KEY_REG_TYPE, ref strVal);
            return strVal;
        }

        public string ReadRegName(bool bServer)
        {
            string strVal = "";
            if (bServer)
                ZalneNex.Utility.Regs.ReadItem(Const.REG_SEC, Const.KEY_NAME_SERVER, ref strVal);
            else
                ZalneNex.Utility.Regs.ReadItem(Const.REG_SEC, Const.KEY_NAME_CLIENT, ref strVal);

            return strVal;
        }

        public string ReadRegSN(bool bServer)
        {
            string strVal = "";
            if (bServer)
                ZalneNex.Utility.Regs.ReadItem(Const.REG_SEC, Const.KEY_SN_SERVER, ref strVal);
            else
                ZalneNex.Utility.Regs.ReadItem(Const.REG_SEC, Const.KEY_SN_CLIENT, ref strVal);

            return strVal;
        }

        public string ReadRegID()
        {
            string strVal = "";
            ZalneNex.Utility.Regs.ReadItem(Const.REG_SEC, Const.KEY_USER_ID, ref strVal);
            return strVal;
        }

        /// <summary>
        /// Builds a new user ID from the local time down to milliseconds, overwrites the stored one
        /// and returns the same string.
        /// </summary>
        public string SaveRegID()
        {
            string strVal;

            {
                DateTime t = DateTime.Now;
                strVal = t.ToString("yyyy-MM-dd_HH:mm:ss.fff");
            }

            ZalneNex.Utility.Regs.WriteItem(Const.REG_SEC, Const.KEY_USER_ID, strVal);

            return strVal;
        }

        public string DESEncrypt(string strName)
        {
            string strRet = SLEncrypt.DESEncrypt(strName);
            return strRet;
        }

        public string DESDecrypt(string strSN)
        {
            return SLEncrypt.DESDecrypt(strSN);
        }

        public bool CanUse(bool bServer)
        {
            int nDays = GetCanUseDays(bServer);

            // A zero from either store means expired or unreadable, so it fails here, and counts
            // above TRY_DAYS are rejected as well.
            if (nDays > 0 && nDays <= this.TRY_DAYS)
                return true;

            return false;
        }

        public int GetCanUseDays(bool bServer)
        {
            // Both stores are always read, so a first call seeds whichever is empty; taking the
            // minimum means that clearing one store gives no more days than the other allows.
            int nFromReg = GetCanUseDaysFromReg(bServer);
            int nFromFile = GetCanUseDaysFromFile(bServer);

            return Math.Min(nFromReg, nFromFile);
        }

        public int GetCanUseDaysFromReg(bool bServer)
        {
            string syear = "", sTime = "";
            if (bServer)
                syear = Const.KEY_DATE_SERVER;
            else
                syear = Const.KEY_DATE_CLIENT;

            ZalneNex.Utility.Regs.ReadItem(Const.REG_SEC, syear, ref sTime);

            // 如果没有过该组注册表项,将其保存为当前日期
            if (sTime == "")
            {
                DateTime dtCur = DateTime.Now;
                // Only the date is stored, as year-month-day without leading zeros, so the value
                // parsed later is midnight of that day.
                sTime = DESEncrypt(dtCur.ToString("yyyy-%M-%d"));
                ZalneNex.Utility.Regs.WriteItem(Const.REG_SEC, syear, sTime);
                return this.TRY_DAYS;
            }

            sTime = DESDecrypt(sTime);

            DateTime dtRead;
            if (!DateTime.TryParse(sTime, out dtRead))
                return 0;

            DateTime now = DateTime.Now;
            DateTime dtTry = dtRead.AddDays(this.TRY_DAYS);

            TimeSpan t = dtTry.Subtract(now);
            // The cast truncates toward zero: a start 10 days and 6 hours ago gives 30 - 10.25 =
            // 19.75, so 19 days remain; with less than one day left the count is already 0.
            int nDays = (int)t.TotalDays;

            if (nDays <= 0)
                return 0;

            // A stored date at least one full day in the future gives more than TRY_DAYS and is
            // treated as 0, for example 1.5 days ahead gives 31.
            if (nDays > this.TRY_DAYS)
                return 0;

            return nDays;
        }

        protected int GetCanUseDaysFromFile(bool bServer)
        {
            string sKey;
            if (bServer)
                sKey = Const.KEY_FILE_SERVER;
            else
                sKey = Const.KEY_FILE_CLIENT;

            // The file name depends on the role; the file sits in a mspbs folder under Microsoft
            // in the system directory and holds the encrypted start date under section "bs", key
            // "fk_pbs_id".
            ZalneNex.Utility.Ini iniFile = new ZalneNex.Utility.Ini(
                  Environment.GetFolderPath( System.Environment.SpecialFolder.System )+"\\Microsoft\\mspbs\\"+sKey
                );

            // 从配置文件中读取开始注册时间
            string sDate = iniFile.IniReadValue("bs", "fk_pbs_id");
            // Same seeding rule as the registry store: an empty value is replaced with today's
            // encrypted date and the full trial is returned.
            if (sDate == "")
            {
                DateTime dtTmp = DateTime.Now;
                sDate = DESEncrypt(dtTmp.ToString("yyyy-%M-%d"));
                iniFile.IniWriteValue("bs", "fk_pbs_id", sDate);
                return this.TRY_DAYS;
            }

            sDate = DESDecrypt(sDate);

            DateTime now = DateTime.Now;

            DateTime dtReg;
            // A decrypted value that does not parse as a date gives 0 here, which through the
            // minimum in GetCanUseDays ends the trial overall.
            if (!DateTime.TryParse(sDate, out dtReg))
                return 0;

            DateTime dtTry = dtReg.AddDays(this.TRY_DAYS);

            TimeSpan t = dtTry.Subtract(now);
            int nDays = (int)t.TotalDays;

            if (nDays <= 0)
                return 0;

            if (nDays > this.TRY_DAYS)
                return 0;

            return nDays;
        }
    }
}
