// Stands in for SQL Server: it runs the project's T-SQL on SQLite. Written from the project's
// callers (the screens' batches, src/Database and src/LgcWMS).
// This file: the T-SQL types the callers use, how they are stored in SQLite and the .NET types
// they come back as (int -> Int32, bit -> Boolean, datetime -> DateTime, numeric -> Decimal ...).
using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>An error as SQL Server would raise it.</summary>
    public class SqlServerError : Exception
    {
        public SqlServerError(string message) : base(message)
        {
        }
    }

    internal static class SqlTypes
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
        static readonly string[] DateFormats =
        {
            "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd",
            "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss", "yyyyMMdd", "yyyy/M/d H:mm:ss", "yyyy/M/d"
        };

        /// <summary>The type of a T-SQL type name: int, bit, datetime, decimal or varchar.</summary>
        public static string FromDataType(DataTypeReference dt)
        {
            SqlDataTypeReference s = (SqlDataTypeReference)dt;
            switch (s.SqlDataTypeOption)
            {
                case SqlDataTypeOption.Int:
                    return "int";
                case SqlDataTypeOption.Bit:
                    return "bit";
                case SqlDataTypeOption.DateTime:
                case SqlDataTypeOption.DateTime2:
                    return "datetime";
                case SqlDataTypeOption.Decimal:
                case SqlDataTypeOption.Numeric:
                    return "decimal";
                case SqlDataTypeOption.VarChar:
                case SqlDataTypeOption.NVarChar:
                    return "varchar";
                default:
                    throw new NotSupportedException("type " + s.SqlDataTypeOption);
            }
        }

        /// <summary>Length of a char type (0 = MAX), -1 when none is given.</summary>
        public static int Length(DataTypeReference dt)
        {
            SqlDataTypeReference s = dt as SqlDataTypeReference;
            if (s == null || s.Parameters.Count == 0)
            {
                return -1;
            }
            if (s.Parameters[0] is MaxLiteral)
            {
                return 0;
            }
            return int.Parse(s.Parameters[0].Value, Inv);
        }

        public static int Scale(DataTypeReference dt)
        {
            SqlDataTypeReference s = dt as SqlDataTypeReference;
            if (s == null || s.Parameters.Count < 2)
            {
                return 0;
            }
            return int.Parse(s.Parameters[1].Value, Inv);
        }

        /// <summary>The SQLite column declaration of a T-SQL type; the declared name is kept so that
        /// the type can be read back, text compares without case as SQL Server's default collation.</summary>
        public static string Decl(DataTypeReference dt)
        {
            string type = FromDataType(dt);
            string name = dt.Name.BaseIdentifier.Value.ToUpperInvariant();
            SqlDataTypeReference s = dt as SqlDataTypeReference;
            if (s != null && s.Parameters.Count > 0 && !(s.Parameters[0] is MaxLiteral))
            {
                List<string> ps = new List<string>();
                foreach (Literal p in s.Parameters)
                {
                    ps.Add(p.Value);
                }
                name += "(" + string.Join(",", ps) + ")";
            }
            return type == "varchar" ? name + " COLLATE NOCASE" : name;
        }

        public static string DeclOf(string type)
        {
            switch (type)
            {
                case null: return "";
                case "int": return "INT";
                case "bit": return "BIT";
                case "datetime": return "DATETIME";
                case "decimal": return "DECIMAL";
                default: return "VARCHAR COLLATE NOCASE";
            }
        }

        /// <summary>The type of a declared column type as SQLite keeps it.</summary>
        public static string FromDecl(string decl)
        {
            string d = (decl ?? "").ToUpperInvariant();
            if (d == "") return null;
            if (d.Contains("CHAR")) return "varchar";
            if (d.StartsWith("INT")) return "int";
            if (d.StartsWith("BIT")) return "bit";
            if (d.StartsWith("DATETIME")) return "datetime";
            return "decimal";
        }

        public static bool IsNumeric(string type)
        {
            return type == "int" || type == "bit" || type == "decimal";
        }

        static int Rank(string type)
        {
            switch (type)
            {
                case "datetime": return 5;
                case "decimal": return 4;
                case "int": return 3;
                case "bit": return 2;
                case "varchar": return 1;
                default: return 0;
            }
        }

        /// <summary>The type of higher precedence, as SQL Server picks for expressions.</summary>
        public static string Higher(string a, string b)
        {
            return Rank(a) >= Rank(b) ? a : b;
        }

        public static Type ClrType(string type)
        {
            switch (type)
            {
                case "int": return typeof(int);
                case "bit": return typeof(bool);
                case "datetime": return typeof(DateTime);
                case "decimal": return typeof(decimal);
                default: return typeof(string);
            }
        }

        /// <summary>Type of a column whose type is unknown, from its SQLite values.</summary>
        public static string FromValue(object v)
        {
            if (v is long) return "int";
            if (v is double) return "decimal";
            return "varchar";
        }

        /// <summary>A value as SQLite stores it (text, integer, real) turned into the .NET type.</summary>
        public static object ToClr(object raw, string type)
        {
            if (raw == null || raw is DBNull) return DBNull.Value;
            switch (type)
            {
                case "int": return Convert.ToInt32(Number(raw, type), Inv);
                case "bit": return Convert.ToInt64(Number(raw, type), Inv) != 0;
                case "decimal": return Convert.ToDecimal(Number(raw, type), Inv);
                case "datetime": return DateTime.ParseExact(NormalizeDate(raw), DateFormat, Inv);
                default: return Text(raw);
            }
        }

        /// <summary>A value turned into what SQLite stores for the type (variables, parameters).</summary>
        public static object ToStore(object raw, string type, int length)
        {
            if (raw == null || raw is DBNull) return null;
            switch (type)
            {
                case "int":
                case "bit":
                    object n = Number(raw, type);
                    return n is double ? (long)Math.Truncate((double)n) : Convert.ToInt64(n, Inv);
                case "decimal":
                    return Convert.ToDouble(Number(raw, type), Inv);
                case "datetime":
                    return NormalizeDate(raw);
                case null:
                    return raw is DateTime ? NormalizeDate(raw) : raw;
                default:
                    string s = Text(raw);
                    return length > 0 && s.Length > length ? s.Substring(0, length) : s;
            }
        }

        static object Number(object raw, string type)
        {
            if (raw is bool) return (bool)raw ? 1L : 0L;
            string s = raw as string;
            if (s == null) return raw;
            s = s.Trim();
            if (type == "bit")
            {
                if (string.Equals(s, "true", StringComparison.OrdinalIgnoreCase)) return 1L;
                if (string.Equals(s, "false", StringComparison.OrdinalIgnoreCase)) return 0L;
            }
            long l;
            if (long.TryParse(s, NumberStyles.Integer, Inv, out l)) return l;
            double d;
            if (type != "int" && double.TryParse(s, NumberStyles.Float, Inv, out d)) return d;
            throw new SqlServerError("Conversion failed when converting the varchar value '" + s + "' to data type " + type + ".");
        }

        static string Text(object raw)
        {
            if (raw is double) return ((double)raw).ToString("0.############", Inv);
            if (raw is DateTime) return NormalizeDate(raw);
            if (raw is bool) return (bool)raw ? "1" : "0";
            return Convert.ToString(raw, Inv);
        }

        /// <summary>A date/time value as it is stored: text 'yyyy-MM-dd HH:mm:ss.fff'.</summary>
        public static string NormalizeDate(object v)
        {
            if (v == null || v is DBNull) return null;
            if (v is DateTime) return ((DateTime)v).ToString(DateFormat, Inv);
            string s = Convert.ToString(v, Inv).Trim();
            DateTime r;
            if (DateTime.TryParseExact(s, DateFormats, Inv, DateTimeStyles.None, out r)
                || DateTime.TryParse(s, Inv, DateTimeStyles.None, out r)
                || DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out r))
            {
                return r.ToString(DateFormat, Inv);
            }
            throw new SqlServerError("Conversion failed when converting date and/or time from character string.");
        }
    }

    /// <summary>ss_datetime(x): CAST(x AS DATETIME) and the implicit text to date conversion.</summary>
    [SqliteFunction(Name = "ss_datetime", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class DateTimeFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return SqlTypes.NormalizeDate(args[0]);
        }
    }
}
