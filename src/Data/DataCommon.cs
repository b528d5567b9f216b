using System.Data;

namespace obriTro.Data
{
    public static class DataCommon
    {
        // The named cell of a DataRow as it is (DBNull stays DBNull); null for a missing column.
        public static object isDBNull(object row, string strColumn)
        {
            DataRow dr = row as DataRow;
            return dr != null && dr.Table.Columns.Contains(strColumn) ? dr[strColumn] : null;
        }

        // Text equality where null counts as empty.
        public static bool isEquals(string strA, string strB)
        {
            return (strA ?? "") == (strB ?? "");
        }
    }
}
