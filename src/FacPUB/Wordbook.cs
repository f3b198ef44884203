using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace FacPUB
{
    /// <summary>
    /// Runs T-SQL batches on the session's database (SysParam.DatabaseFile) through the SQL Server
    /// stand-in. Own code passes values as parameters: args are bound in order to @p0, @p1 ...
    /// Errors throw.
    /// </summary>
    public static class Wordbook
    {
        static DataSet Run(string sql, object[] args)
        {
            Dictionary<string, object> ps = new Dictionary<string, object>();
            for (int i = 0; args != null && i < args.Length; i++)
            {
                ps["@p" + i] = args[i];
            }
            return SqlServerStandIn.SqlServerEngine.Execute(SysParam.DatabaseFile, sql, ps);
        }

        /// <summary>The first result set; an empty table when the batch returns none.</summary>
        public static DataTable ExecutQuery(string sql)
        {
            return ExecutQuery(sql, null);
        }

        public static DataTable ExecutQuery(string sql, params object[] args)
        {
            DataSet ds = Run(sql, args);
            if (ds.Tables.Count == 0)
            {
                return new DataTable();
            }
            // Handed out on its own, so that callers can add it to a DataSet of theirs.
            DataTable dt = ds.Tables[0];
            ds.Tables.Remove(dt);
            return dt;
        }

        /// <summary>All result sets, in order.</summary>
        public static DataSet ExecutQueryForDS(string sql)
        {
            return ExecutQueryForDS(sql, null);
        }

        public static DataSet ExecutQueryForDS(string sql, params object[] args)
        {
            return Run(sql, args);
        }

        /// <summary>Runs the batch; returns the first cell of its last result set as text, or "".</summary>
        public static string ExecutSql(string sql)
        {
            return ExecutSql(sql, null);
        }

        public static string ExecutSql(string sql, params object[] args)
        {
            DataSet ds = Run(sql, args);
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[ds.Tables.Count - 1];
                if (dt.Rows.Count > 0 && dt.Columns.Count > 0)
                {
                    return Convert.ToString(dt.Rows[0][0], CultureInfo.InvariantCulture);
                }
            }
            return "";
        }

        /// <summary>The first cell of the first result set, or null when there is none.</summary>
        public static object ExecuteScalar(string sql)
        {
            return ExecuteScalar(sql, null);
        }

        public static object ExecuteScalar(string sql, params object[] args)
        {
            DataSet ds = Run(sql, args);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Columns.Count > 0)
            {
                return ds.Tables[0].Rows[0][0];
            }
            return null;
        }

        public static T ExecuteScalar<T>(string sql)
        {
            return ExecuteScalar<T>(sql, null);
        }

        public static T ExecuteScalar<T>(string sql, params object[] args)
        {
            object v = ExecuteScalar(sql, args);
            if (v == null || v is DBNull)
            {
                return default(T);
            }
            Type t = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
        }
    }
}
