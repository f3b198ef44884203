using System;
using System.Data;

namespace CommonCls
{
    /// <summary>
    /// Helpers for building DataTables.
    /// </summary>
    public static class FuncLib
    {
        /// <summary>
        /// Adds a column of the .NET type that matches the DbType (Int32, String, DateTime ...).
        /// </summary>
        public static DataColumn CreateColumn(DataTable table, string columnName, DbType dbType)
        {
            return table.Columns.Add(columnName, GetType(dbType));
        }

        private static Type GetType(DbType dbType)
        {
            switch (dbType)
            {
                case DbType.Int32: return typeof(int);
                case DbType.DateTime: return typeof(DateTime);
                default: return typeof(string);
            }
        }
    }
}
