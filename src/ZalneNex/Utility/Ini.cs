/*
 * Reads and writes single values by editing a list of lines. ReadLines loads the file as UTF-8,
 * and FindKey finds the section and key in it. The read methods return the text after the first
 * '='. IniWriteValue replaces, inserts or appends a line, then writes the whole list back without
 * a byte-order mark. Section and key names match regardless of case. The integer methods and
 * ReadInteger/WriteInteger wrap the string methods.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ZalneNex.Utility
{
    // Ini file reader/writer in managed code: [section] lines followed by key=value lines.
    // Every call reads the file anew; every write rewrites it.
    public class Ini
    {
        private readonly string m_strFile;

        // The program's config file beside the program.
        public Ini() : this(IniAppPath() + obriTro.Data.DataConst.SYS_CONFIG_FILE)
        {
        }

        public Ini(string strFile)
        {
            m_strFile = strFile;
        }

        // Folder of the program, ending with a separator.
        public static string IniAppPath()
        {
            // A separator is appended only when missing, so callers can add a file name directly,
            // as the default constructor does.
            string strPath = AppDomain.CurrentDomain.BaseDirectory;
            if (!strPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                strPath += Path.DirectorySeparatorChar;
            return strPath;
        }

        private List<string> ReadLines()
        {
            // A missing file reads as no lines, so reads return their default and the first write
            // creates the file.
            return File.Exists(m_strFile) ? new List<string>(File.ReadAllLines(m_strFile, Encoding.UTF8)) : new List<string>();
        }

        private static bool IsSection(string strLine, out string strName)
        {
            strLine = strLine.Trim();
            // A trimmed line of at least two characters that starts with '[' and ends with ']' is
            // a header, so "  [ Main ] " gives "Main", while a lone "[" is not a header.
            strName = strLine.Length > 1 && strLine[0] == '[' && strLine[strLine.Length - 1] == ']' ? strLine.Substring(1, strLine.Length - 2).Trim() : null;
            return strName != null;
        }

        // Index of the key's line inside the section; nSectionEnd is where a new key goes
        // (-1 when the section is missing).
        private static int FindKey(List<string> lines, string strSection, string strKey, out int nSectionEnd)
        {
            bool bIn = false;
            nSectionEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string strName;
                if (IsSection(lines[i], out strName))
                {
                    // Every header resets bIn, so the next header ends the section; a repeated
                    // section name enters it again and moves nSectionEnd to that later copy.
                    bIn = string.Equals(strName, strSection, StringComparison.OrdinalIgnoreCase);
                    if (bIn) nSectionEnd = i + 1;
                    continue;
                }
                if (!bIn) continue;
                // nSectionEnd follows the last non-blank line of the section: for
                // "[A]","x=1","","[B]" it is 2, so a new key lands after x=1 and ahead of the
                // blank line.
                if (lines[i].Trim().Length > 0) nSectionEnd = i + 1;
                int nEq = lines[i].IndexOf('=');
                // nEq > 0 skips lines with no '=' or a leading '='; the trimmed text before the
                // first '=' is compared, so " Port = 80" matches the key "port".
                if (nEq > 0 && string.Equals(lines[i].Substring(0, nEq).Trim(), strKey, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            // -1 is returned both when the section is missing and when only the key is missing;
            // nSectionEnd tells IniWriteValue which case it is.
            return -1;
        }

        public string IniReadValue(string strSection, string strKey, string strDefault)
        {
            List<string> lines = ReadLines();
            int nEnd;
            int n = FindKey(lines, strSection, strKey, out nEnd);
            // The value is everything after the first '=', trimmed, so "Url=a=b" reads as "a=b".
            return n < 0 ? strDefault : lines[n].Substring(lines[n].IndexOf('=') + 1).Trim();
        }

        public string IniReadValue(string strSection, string strKey)
        {
            return IniReadValue(strSection, strKey, "");
        }

        public void IniWriteValue(string strSection, string strKey, string strValue)
        {
            List<string> lines = ReadLines();
            int nEnd;
            int n = FindKey(lines, strSection, strKey, out nEnd);
            string strLine = strKey + "=" + strValue;
            // An existing key is replaced in place. A key in a known section goes in at
            // nSectionEnd. A missing section is appended with its key at the end of the file.
            if (n >= 0)
                lines[n] = strLine;
            else if (nEnd >= 0)
                lines.Insert(nEnd, strLine);
            else
            {
                lines.Add("[" + strSection + "]");
                lines.Add(strLine);
            }
            // Like the profile API this replaces, a file whose folder is missing is not written.
            try { File.WriteAllLines(m_strFile, lines.ToArray(), new UTF8Encoding(false)); }
            catch (DirectoryNotFoundException) { }
        }

        public int IniReadInt(string strSection, string strKey, int nDefault)
        {
            int nVal;
            // Passing null as the default makes a missing key fail int.TryParse and fall back to
            // nDefault; a non-numeric value such as "abc" also gives nDefault.
            return int.TryParse(IniReadValue(strSection, strKey, null), out nVal) ? nVal : nDefault;
        }

        public int IniReadInt(string strSection, string strKey)
        {
            return IniReadInt(strSection, strKey, 0);
        }

        public void IniWriteInt(string strSection, string strKey, int nValue)
        {
            IniWriteValue(strSection, strKey, nValue.ToString());
        }

        public int ReadInteger(string strSection, string strKey, int nDefault)
        {
            return IniReadInt(strSection, strKey, nDefault);
        }

        public void WriteInteger(string strSection, string strKey, int nValue)
        {
            IniWriteInt(strSection, strKey, nValue);
        }
    }
}
