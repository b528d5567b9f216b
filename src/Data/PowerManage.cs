/*
 * Tracks one user's permission flags, keyed by every PowerType value except None, plus an admin
 * switch that makes every check pass. Both constructors build the dictionary with all flags false;
 * SetPowerConfig then turns on the values listed in a '#'-separated string of integers, and
 * GetPowerConfig writes the enabled flags back in that form. GetPowerTable and SetPowerTable move
 * the same flags to and from a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace obriTro.Data
{
    /// <summary>
    /// 用户权限管理
    /// </summary>
    public class PowerManage
    {
        /// <summary>
        /// Only kept in memory; neither the config string nor the table carries it.
        /// </summary>
        private bool _IsAdmin = false;

        private Dictionary<PowerType, bool> _dictPower;
        public PowerManage(string strPowerConfig)
        {
            Init();
            SetPowerConfig(strPowerConfig);


        }

        public PowerManage()
        {
            Init();
        }

        protected void Init()
        {

            _dictPower = new Dictionary<PowerType, bool>();
            RefreshDict();
        }

        protected void RefreshDict()
        {
            _dictPower.Clear();

            foreach (PowerType pt in (PowerType[])Enum.GetValues(typeof(PowerType)))
            {
                _dictPower.Add(pt, false);
            }
            // None is dropped, so it never appears in the config or table, and HasPower(None)
            // throws KeyNotFoundException unless admin.
            _dictPower.Remove(PowerType.None);
        }

        public bool IsAdmin
        {
            get { return _IsAdmin; }
            set { _IsAdmin = value; }
        }

        /// <summary>
        /// 检查指定的权限
        /// </summary>
        /// <param name="ptType">权限类型</param>
        public bool HasPower(PowerType ptType)
        {
            // Admin returns before the lookup, so it passes even for values not in the dictionary.
            if (_IsAdmin) { return true; }


            return _dictPower[ptType];
        }

        // 权限存储的格式：用#分隔。
        public void SetPowerConfig(string strPowerConfig)
        {
            // Clearing first means flags missing from the string end up false, not left as they
            // were.
            RefreshDict();

            string[] arr = strPowerConfig.Split('#');
            PowerType ptType;
            int nPower;
            foreach (string s in arr)
            {
                if (!int.TryParse(s, out nPower))
                    continue;
                ptType = (PowerType)nPower;
                // Skips tokens that cast to a value the dictionary does not track, such as None;
                // non-numeric tokens were already skipped above.
                if (!_dictPower.ContainsKey(ptType))
                    continue;
                _dictPower[ptType] = true;
            }
        }

        public string GetPowerConfig()
        {
            StringBuilder sbPower = new StringBuilder(2000);


            foreach (KeyValuePair<PowerType, bool> kPair in _dictPower)
            {
                if (!kPair.Value) { continue; }

                sbPower.AppendFormat("{0}#", (int)kPair.Key);
            }

            if (sbPower.Length > 0)
            {
                // Drops the trailing '#', so "3#5#" becomes "3#5"; with no flags set the result is
                // an empty string.
                sbPower.Remove(sbPower.Length - 1, 1);
            }

            return sbPower.ToString();
        }

        public System.Data.DataTable GetPowerTable()
        {
            System.Data.DataTable dt = new System.Data.DataTable();

            dt.Columns.Add("key", typeof(int));
            dt.Columns.Add("ModCode", typeof(int));

            dt.Columns.Add("name", typeof(string));
            dt.Columns.Add("haspower", typeof(bool));


            foreach (KeyValuePair<PowerType, bool> kPair in _dictPower)
            {
                System.Data.DataRow dr = dt.NewRow();
                dr["key"] = kPair.Key;
                // Integer division groups values by hundreds, e.g. 1203 gives 12.
                dr["ModCode"] = (int)kPair.Key / 100;
                string strName = kPair.Key.ToString();
                // Keeps the text after the first underscore; with no underscore IndexOf gives -1,
                // so the whole name is kept.
                dr["name"] = strName.Substring(strName.IndexOf('_') + 1);
                dr["haspower"] = kPair.Value;
                dt.Rows.Add(dr);
            }



            return dt;
        }

        public void SetPowerTable(System.Data.DataTable dtPower)
        {
            // Unlike SetPowerConfig this does not clear first, so flags without a row keep their
            // current value.
            foreach (System.Data.DataRow dr in dtPower.Rows)
            {

                _dictPower[(PowerType)(int)dr["key"]] = (bool)dr["haspower"];

            }
        }

        /// <summary>
        /// 添加权限
        /// </summary>
        /// <param name="ptType">权限类型</param>
        public void AddPower(PowerType ptType)
        {
            _dictPower[ptType] = true;
        }

        /// <summary>
        /// 删除权限
        /// </summary>
        /// <param name="ptType">权限类型</param>
        public void RemovePower(PowerType ptType)
        {
            _dictPower[ptType] = false;
        }
    }
}
