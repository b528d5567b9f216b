/*
 * Holds a table that maps Chinese terms to foreign-language terms, along with tax settings, in one
 * shared LangManage instance. LoadConfig fills the table and the tax fields from LangManage.ini in
 * the application folder, and SaveConfig writes them back in the same layout, so the two must stay
 * in step. FindValue does the lookup that getString and getMessage hand off to. It returns the
 * input unchanged when translation is off or no entry exists. Input and Output swap the table with
 * a two-column Key/Value DataTable, and Copy makes an independent instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using obriTro.Data;

namespace obriTro.POS.Print
{
    public class LangManage
    {
        protected static LangManage m_instance;     // 静态指针 - 单实例

        /// <summary>
        /// Creates the shared instance lazily on first read, with no locking; the setter can
        /// replace it, for example with a Copy.
        /// </summary>
        public static LangManage Instance           // 静态属性 - 获取单实例
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new LangManage();  // 自动创建单实例
                }
                return m_instance;
            }
            set { m_instance = value; }
        }
        public bool m_bUseLang;                     // 使用资料(是否翻译)
        public TaxType m_taxType;                   // 税种(税率类型)
        public double m_dbTax;                      // 税率

        // 语言资料字典 String(键:中文词) - (值:外文词) 中文 = 外文
        public Dictionary<string, string> m_dictLang;
        
        /// <summary>
        /// Each read returns a new, empty instance with no config loaded, never the shared one.
        /// </summary>
        public static LangManage TempInstance       // 静态属性 - 临时单实例
        {
            get{ return new LangManage();	}
        }
        
        // ========================================================
        // 保护构造函数 - 构造时自动调用 | Arg: void | Ret: void
        protected LangManage()
        {
            m_dictLang = new Dictionary<string, string>();
        }

        // ========================================================
        // 公开函数 - 从配置文件中加载 | Arg: void | Ret: void
        public void LoadConfig()                    // 从配置文件中加载
        {
            m_dictLang.Clear();

            ZalneNex.Utility.Ini ini = new ZalneNex.Utility.Ini( ZalneNex.Utility.Ini.IniAppPath() + "\\LangManage.ini" );

            int bUseLang =              ini.IniReadInt( "Main", "bUseLang", 0 );
            int taxType =               ini.IniReadInt( "Main", "TaxType", 0 );

            // m_taxType is set only when TaxType is positive; then bTaxExc 1 selects 价内税 and any
            // other value selects 价外税, matching what SaveConfig writes.
            if( taxType > 0 )
            {
                taxType =               ini.IniReadInt( "Main", "bTaxExc", 0 );

                m_taxType = ( taxType == 1 ) ? TaxType.价内税 : TaxType.价外税;
            }

            string strTax =             (string)ini.IniReadValue( "Main", "Tax", "0.0" );

            // If Tax does not parse, TryParse leaves m_dbTax at 0; a negative value is then
            // clamped to 0.
            double.TryParse( strTax, out m_dbTax );

            if( m_dbTax < 0.0 )     m_dbTax = 0.0;

            // The 4 matches the four decimal places SaveConfig writes with the 0.0000 format.
            m_dbTax = ZalneNex.Utility.DlMath.Round( m_dbTax, 4 );

            m_bUseLang = ( bUseLang > 0 );
            
            int nIndex = 1;
            int nIndexMax = ini.IniReadInt( "_Key", "Count" );

            string strKey = "";
            // Reads entries 1 to Count in the _Key section; entries numbered above Count are
            // ignored.
            while( true )
            {
                if( ( nIndex > nIndexMax ) )    break;

                strKey = (string)ini.IniReadValue( "_Key", nIndex.ToString() );

                nIndex++;

                // An entry is used only if it both starts with ",," and ends with ","; otherwise
                // it is skipped.
                if( strKey.EndsWith( "," ) == false ||
                    strKey.StartsWith( ",," ) == false )
                {
                    continue;
                }

                // For ",,<A>,,<B>,," the split gives five parts (",,", "A", ",,", "B", ",,"), so
                // part 1 is the key and part 3 the value. A key or value that contains < or >
                // yields more parts, and the entry is dropped.
                string [] strArr = strKey.Split( new char[] { '>', '<' } );

                if( strArr.Length != 5 )    continue;
                if( strArr[1] == "" )       continue;
                if( strArr[3] == "" )       continue;

                // When a key repeats, the first entry read wins.
                if( m_dictLang.ContainsKey( strArr[1] ) )   continue;

                m_dictLang.Add( strArr[1], strArr[3] );
            }
        }

        // ========================================================
        // 公开函数 - 保存到配置文件中 | Arg: void | Ret: void
        public void SaveConfig()                    // 保存到配置文件中
        {
            ZalneNex.Utility.Ini ini = new ZalneNex.Utility.Ini( ZalneNex.Utility.Ini.IniAppPath() + "\\LangManage.ini" );

            ini.IniWriteInt( "Main", "bUseLang", m_bUseLang ? 1 : 0 );
            // Any non-default tax type is written as 1, so that LoadConfig goes on to read
            // bTaxExc.
            ini.IniWriteInt( "Main", "TaxType", m_taxType == default(TaxType) ? 0 : 1 );

            ini.IniWriteInt( "Main", "bTaxExc", m_taxType == TaxType.价内税 ? 1 : 0 );

            ini.IniWriteValue( "Main", "Tax", m_dbTax.ToString( "0.0000" ) );

            // Entries are numbered from 1 in the dictionary's enumeration order, in the format
            // LoadConfig parses.
            ini.IniWriteInt( "_Key", "Count", m_dictLang.Count );
        
            int nIndex = 1;
            foreach( KeyValuePair<string,string> kvp in m_dictLang )
            {
                ini.IniWriteValue( "_Key", nIndex.ToString(),
                    string.Format( ",,<{0}>,,<{1}>,,", kvp.Key, kvp.Value ) );

                nIndex++;
            }

            return;
        }

        // ========================================================
        // 公开函数 - 查找翻译项 | Arg: strKey=
        // Ret: strKey=未启用;存在strKey对应资料;不存在strKey
        public string FindValue( string strKey )    // 查找翻译项
        {
            // Translation switched off and a missing key both return the key itself, so
            // untranslated text still shows.
            if( m_bUseLang == false )   return strKey;

            if( m_dictLang.ContainsKey(strKey) )
            {
                return m_dictLang[strKey];
            }

            return strKey;
        }

        // ========================================================
        // Excell 导出导入
        public void Input( DataTable dt )
        {
            // Replaces the whole table. Rows with an empty Key or Value are skipped, but a
            // repeated key makes Dictionary.Add throw, which leaves the table partly filled.
            m_dictLang.Clear();
            
            foreach( DataRow drTemp in dt.Rows )
            {
                string strVal = "";
                string strKey = "";

                strVal = drTemp["Value"].ToString();
                strKey = drTemp["Key"].ToString();

                if( strVal == "" )      continue;
                if( strKey == "" )      continue;

                m_dictLang.Add( strKey, strVal );
            }

            return;
        }

        // ========================================================
        // Excell 导出导入
        public DataTable Output()
        {
            // Uses the same column names that Input reads, so the result of Output can be fed back
            // to Input.
            DataTable dt = new DataTable();

            dt.Columns.Add( "Key", typeof(string) );
            dt.Columns.Add( "Value", typeof(string) );

            foreach( KeyValuePair<string, string> kvp in m_dictLang )
            {
                DataRow drTemp = dt.NewRow();

                drTemp["Key"] = kvp.Key;
                drTemp["Value"] = kvp.Value;

                dt.Rows.Add( drTemp );
            }
            
            return dt;
        }

        // ========================================================
        // 复制自身
        /// <summary>
        /// The language in use: this table. Labels and messages are asked by id with their
        /// default text, which is translated like any other key.
        /// </summary>
        public LangManage CurDefaultLang
        {
            get { return this; }
        }

        /// <summary>
        /// The id and ctl arguments are not used here or in getMessage; the text comes only from
        /// translating strDefault.
        /// </summary>
        public string getString(DropText id, object ctl, string strDefault)
        {
            return FindValue(strDefault);
        }

        public string getMessage(MessageText id, string strDefault)
        {
            return FindValue(strDefault);
        }

        /// <summary>
        /// Entries go into a new dictionary, so edits to the copy leave this table unchanged; the
        /// tax fields and the language flag are copied as well.
        /// </summary>
        public LangManage Copy()
        {
            LangManage retLangMgr;

            retLangMgr = new LangManage();

            foreach( KeyValuePair<string, string> kvp in m_dictLang )
            {
                retLangMgr.m_dictLang.Add( kvp.Key, kvp.Value );
            }

            retLangMgr.m_dbTax      = m_dbTax;
            retLangMgr.m_taxType    = m_taxType;
            retLangMgr.m_bUseLang   = m_bUseLang;

            return retLangMgr;
        }
    }
}
