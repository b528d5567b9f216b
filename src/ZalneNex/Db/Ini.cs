/*
 * Stores named settings as text in the Ini table of whatever database Conn points at, with
 * integers kept as their decimal text and parsed back on read. Conn must be set before any call.
 * Every read and write builds its command through Command, which binds the key as @Name. When Conn
 * is the shared Sqlite connection, Command also puts the command in that instance's open
 * transaction, so settings commit or roll back with the caller's other writes.
 */
using System;
using System.Data.SQLite;

namespace ZalneNex.Db
{
    // Settings kept inside the database: table Ini, one row per key (Name, Value).
    public class Ini
    {
        // The database the settings are read from and written to.
        public static SQLiteConnection Conn;

        private static SQLiteCommand Command(string strSql, string strKey)
        {
            SQLiteCommand cmd = Conn.CreateCommand();
            cmd.CommandText = strSql;
            // Trans is null when no transaction is open, which leaves the command outside any
            // transaction. Otherwise a later Rollback also undoes the setting.
            if (Conn == Sqlite.Connection) cmd.Transaction = Sqlite.Trans;
            cmd.Parameters.Add(new SQLiteParameter("@Name", strKey));
            return cmd;
        }

        public static string IniDbReadString(string strKey, string strDefault)
        {
            object obj = Command("select Value from Ini where Name=@Name", strKey).ExecuteScalar();
            // A missing row gives null and a NULL Value gives DBNull; both return strDefault.
            return obj == null || obj == DBNull.Value ? strDefault : obj.ToString();
        }

        public static void IniDbWriteString(string strKey, string strValue)
        {
            // insert or replace only replaces when the insert would break a unique constraint, so
            // a key is overwritten in place only if Name is unique in Ini.
            SQLiteCommand cmd = Command("insert or replace into Ini(Name,Value) values(@Name,@Value)", strKey);
            cmd.Parameters.Add(new SQLiteParameter("@Value", strValue));
            cmd.ExecuteNonQuery();
        }

        public static int IniDbReadInt(string strKey, int nDefault)
        {
            int nVal;
            // Passing null as the default makes a missing key fail TryParse. For example, stored
            // "12" gives 12, while "abc" or no row gives nDefault.
            return int.TryParse(IniDbReadString(strKey, null), out nVal) ? nVal : nDefault;
        }

        public static void IniDbWriteInt(string strKey, int nValue)
        {
            IniDbWriteString(strKey, nValue.ToString());
        }
    }
}
