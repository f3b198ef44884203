// Stands in for SQL Server: it runs the project's T-SQL batches, unchanged, on an SQLite database
// file. Written from the project's callers (the screens' batches, src/Database and src/LgcWMS).
// The batch is parsed with ScriptDom and run statement by statement: queries and changes are
// translated to SQLite SQL (Translator), control flow, variables, TRY/CATCH, transactions and
// sp_executesql are carried out here. Each call is one session: its # tables end with it.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public static class SqlServerEngine
    {
        static readonly object Gate = new object();

        static SqlServerEngine()
        {
            SqliteFunction.RegisterFunction(typeof(DateTimeFunction));
        }

        /// <summary>Runs a T-SQL batch on the database file; parameters are named @p0, @p1 ...
        /// Returns the batch's result sets in order. Errors throw SqlServerError.</summary>
        public static DataSet Execute(string databaseFile, string batch, IDictionary<string, object> parameters)
        {
            // Every call waits on one shared lock, so batches never run side by side here, unlike
            // SQL Server, which runs many sessions at once.
            lock (Gate)
            {
                using (Session s = new Session(databaseFile, parameters))
                {
                    return s.Run(batch);
                }
            }
        }
    }

    internal sealed class Var
    {
        public string Type;
        public int Length;
        public object Value;
    }

    internal sealed class Session : IDisposable
    {
        sealed class ReturnSignal : Exception
        {
        }

        readonly SqliteConnection conn;
        Dictionary<string, Var> vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, List<Col>> schema = new Dictionary<string, List<Col>>(StringComparer.OrdinalIgnoreCase);
        readonly DataSet results = new DataSet();
        int tranCount;

        public Session(string databaseFile, IDictionary<string, object> parameters)
        {
            conn = new SqliteConnection("Data Source=" + databaseFile);
            conn.Open();
            if (parameters != null)
            {
                foreach (KeyValuePair<string, object> p in parameters)
                {
                    string type = TypeOfValue(p.Value);
                    vars[p.Key.StartsWith("@") ? p.Key : "@" + p.Key] = new Var { Type = type, Value = SqlTypes.ToStore(p.Value, type, 0) };
                }
            }
        }

        static string TypeOfValue(object v)
        {
            if (v is int || v is long) return "int";
            if (v is bool) return "bit";
            if (v is decimal || v is double) return "decimal";
            if (v is DateTime) return "datetime";
            if (v == null || v is DBNull) return null;
            return "varchar";
        }

        public void Dispose()
        {
            conn.Dispose();
        }

        public DataSet Run(string batch)
        {
            try
            {
                ExecList(Parse(batch));
            }
            catch (ReturnSignal)
            {
            }
            finally
            {
                if (tranCount > 0)
                {
                    NonQuery("ROLLBACK", null);
                    tranCount = 0;
                }
            }
            return results;
        }

        static List<TSqlStatement> Parse(string sql)
        {
            TSql160Parser parser = new TSql160Parser(true);
            IList<ParseError> errors;
            TSqlScript script = (TSqlScript)parser.Parse(new StringReader(sql), out errors);
            if (errors.Count > 0)
            {
                throw new SqlServerError(errors[0].Message + " (line " + errors[0].Line + ")");
            }
            return script.Batches.SelectMany(b => b.Statements).ToList();
        }

        public Var GetVar(string name)
        {
            Var v;
            if (!vars.TryGetValue(name, out v))
            {
                throw new SqlServerError("Must declare the scalar variable \"" + name + "\".");
            }
            return v;
        }

        /// <summary>Columns and types of a table, # table or view.</summary>
        public List<Col> Columns(string table)
        {
            List<Col> cols;
            if (schema.TryGetValue(table, out cols))
            {
                return cols;
            }
            cols = new List<Col>();
            bool temp = table.StartsWith("#");
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "PRAGMA " + (temp ? "temp" : "main") + ".table_info(" + Translator.Q(table) + ")";
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        cols.Add(new Col(Convert.ToString(r.GetValue(1)), SqlTypes.FromDecl(Convert.ToString(r.GetValue(2)))));
                    }
                }
                if (cols.Count == 0)
                {
                    throw new SqlServerError("Invalid object name '" + table + "'.");
                }
                if (!temp)
                {
                    cmd.CommandText = "SELECT ColumnName, TypeName FROM sqlite_master m JOIN StandIn_ViewColumns v ON v.ViewName = m.name "
                        + "WHERE m.type = 'view' AND m.name = @n COLLATE NOCASE";
                    cmd.Parameters.Add(new SqliteParameter("@n", table));
                    try
                    {
                        using (SqliteDataReader r = cmd.ExecuteReader())
                        {
                            while (r.Read())
                            {
                                Col c = cols.FirstOrDefault(x => string.Equals(x.Name, Convert.ToString(r.GetValue(0)), StringComparison.OrdinalIgnoreCase));
                                if (c != null) c.Type = r.IsDBNull(1) ? null : Convert.ToString(r.GetValue(1));
                            }
                        }
                    }
                    catch (SqliteException)
                    {
                        // no view was made through the stand-in
                    }
                }
            }
            schema[table] = cols;
            return cols;
        }

        void ExecList(IEnumerable<TSqlStatement> statements)
        {
            foreach (TSqlStatement st in statements)
            {
                Exec(st);
            }
        }

        void Exec(TSqlStatement st)
        {
            Translator tr = new Translator(this);
            if (st is SelectStatement)
            {
                Select((SelectStatement)st);
            }
            else if (st is InsertStatement)
            {
                NonQuery(tr.Insert((InsertStatement)st), tr.Params);
            }
            else if (st is UpdateStatement)
            {
                NonQuery(tr.Update((UpdateStatement)st), tr.Params);
            }
            else if (st is DeleteStatement)
            {
                NonQuery(tr.Delete((DeleteStatement)st), tr.Params);
            }
            else if (st is CreateTableStatement)
            {
                Ddl(tr.CreateTable((CreateTableStatement)st), tr.Params);
            }
            else if (st is CreateViewStatement)
            {
                CreateView((CreateViewStatement)st, tr);
            }
            else if (st is DropTableStatement)
            {
                foreach (SchemaObjectName o in ((DropTableStatement)st).Objects)
                {
                    Ddl("DROP TABLE " + Translator.Q(o.BaseIdentifier.Value), null);
                }
            }
            else if (st is DeclareVariableStatement)
            {
                foreach (DeclareVariableElement e in ((DeclareVariableStatement)st).Declarations)
                {
                    string type = SqlTypes.FromDataType(e.DataType);
                    int len = SqlTypes.Length(e.DataType);
                    vars[e.VariableName.Value] = new Var { Type = type, Length = len < 0 ? 1 : len };
                    if (e.Value != null)
                    {
                        Assign(e.VariableName.Value, Evaluate(e.Value));
                    }
                }
            }
            else if (st is SetVariableStatement)
            {
                SetVariableStatement s = (SetVariableStatement)st;
                if (s.AssignmentKind != AssignmentKind.Equals || s.Expression == null)
                {
                    throw new NotSupportedException("SET @v form");
                }
                Assign(s.Variable.Name, Evaluate(s.Expression));
            }
            else if (st is IfStatement)
            {
                IfStatement s = (IfStatement)st;
                object v = Scalar("SELECT CASE WHEN " + tr.Boolean(s.Predicate, null) + " THEN 1 ELSE 0 END", tr.Params);
                if (Convert.ToInt64(v) == 1)
                {
                    Exec(s.ThenStatement);
                }
                else if (s.ElseStatement != null)
                {
                    Exec(s.ElseStatement);
                }
            }
            else if (st is BeginEndBlockStatement)
            {
                ExecList(((BeginEndBlockStatement)st).StatementList.Statements);
            }
            else if (st is TryCatchStatement)
            {
                TryCatchStatement s = (TryCatchStatement)st;
                try
                {
                    ExecList(s.TryStatements.Statements);
                }
                catch (SqlServerError)
                {
                    ExecList(s.CatchStatements.Statements);
                }
            }
            else if (st is BeginTransactionStatement)
            {
                if (tranCount == 0)
                {
                    NonQuery("BEGIN", null);
                }
                tranCount++;
            }
            else if (st is CommitTransactionStatement)
            {
                if (tranCount == 0)
                {
                    throw new SqlServerError("The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                }
                if (--tranCount == 0)
                {
                    NonQuery("COMMIT", null);
                }
            }
            else if (st is RollbackTransactionStatement)
            {
                if (tranCount == 0)
                {
                    throw new SqlServerError("The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                }
                // Any ROLLBACK undoes the whole transaction and sets the count to zero, even when
                // it names a savepoint, whereas SQL Server rolls back only to that savepoint.
                NonQuery("ROLLBACK", null);
                tranCount = 0;
                schema.Clear();
            }
            else if (st is ReturnStatement)
            {
                throw new ReturnSignal();
            }
            else if (st is ExecuteStatement)
            {
                ExecuteSql((ExecuteStatement)st);
            }
            else
            {
                throw new NotSupportedException("The SQL Server stand-in does not run " + st.GetType().Name);
            }
        }

        void Select(SelectStatement s)
        {
            Translator tr = new Translator(this);
            if (s.Into != null)
            {
                Query q = tr.QueryExpr(s.QueryExpression, null, false);
                string name = s.Into.BaseIdentifier.Value;
                Ddl("CREATE " + (name.StartsWith("#") ? "TEMP " : "") + "TABLE " + Translator.Q(name) + " ("
                    + string.Join(", ", q.Cols.Select(c => Translator.Q(c.Name) + " " + SqlTypes.DeclOf(c.Type))) + ")", null);
                NonQuery("INSERT INTO " + Translator.Q(name) + " " + q.Sql, tr.Params);
                return;
            }
            Query query = tr.QueryExpr(s.QueryExpression, null, true);
            DataTable dt = Read(query.Sql, tr.Params, query.Cols);
            if (query.Assign.Count > 0)
            {
                if (dt.Rows.Count > 0)
                {
                    DataRow last = dt.Rows[dt.Rows.Count - 1];
                    for (int i = 0; i < query.Assign.Count; i++)
                    {
                        Assign(query.Assign[i], last[i]);
                    }
                }
                return;
            }
            dt.TableName = results.Tables.Count == 0 ? "Table" : "Table" + results.Tables.Count;
            results.Tables.Add(dt);
        }

        void CreateView(CreateViewStatement v, Translator tr)
        {
            Query q = tr.QueryExpr(v.SelectStatement.QueryExpression, null, false);
            string name = v.SchemaObjectName.BaseIdentifier.Value;
            Ddl("CREATE VIEW " + Translator.Q(name) + " AS " + q.Sql, tr.Params);
            NonQuery("CREATE TABLE IF NOT EXISTS StandIn_ViewColumns (ViewName VARCHAR COLLATE NOCASE, ColumnName VARCHAR, TypeName VARCHAR)", null);
            foreach (Col c in q.Cols)
            {
                NonQuery("INSERT INTO StandIn_ViewColumns VALUES (@v, @c, @t)", new Dictionary<string, object> { { "@v", name }, { "@c", c.Name }, { "@t", c.Type } });
            }
        }

        /// <summary>EXEC sp_executesql @sql, N'@a type, ...', @a, ...: the text runs with its own variables.</summary>
        void ExecuteSql(ExecuteStatement st)
        {
            ExecutableProcedureReference proc = st.ExecuteSpecification.ExecutableEntity as ExecutableProcedureReference;
            if (proc == null || proc.ProcedureReference.ProcedureReference == null
                || !string.Equals(proc.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value, "sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                // Only sp_executesql can be called here; SQL Server would run any stored procedure
                // named in EXEC.
                throw new NotSupportedException("EXEC other than sp_executesql");
            }
            IList<ExecuteParameter> ps = proc.Parameters;
            string sql = Convert.ToString(Evaluate(ps[0].ParameterValue));
            Dictionary<string, Var> inner = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
            List<string> names = new List<string>();
            if (ps.Count > 1)
            {
                string defs = Convert.ToString(Evaluate(ps[1].ParameterValue));
                foreach (DeclareVariableElement e in Parse("DECLARE " + defs).OfType<DeclareVariableStatement>().SelectMany(d => d.Declarations))
                {
                    int len = SqlTypes.Length(e.DataType);
                    inner[e.VariableName.Value] = new Var { Type = SqlTypes.FromDataType(e.DataType), Length = len < 0 ? 1 : len };
                    names.Add(e.VariableName.Value);
                }
            }
            // Arguments bind by position only, so the name in an @a = value argument is not read.
            // OUTPUT arguments are never written back to the caller's variables, while SQL Server
            // matches names and returns OUTPUT values.
            for (int i = 2; i < ps.Count; i++)
            {
                Var v = inner[names[i - 2]];
                v.Value = SqlTypes.ToStore(Evaluate(ps[i].ParameterValue), v.Type, v.Length);
            }
            Dictionary<string, Var> outer = vars;
            // Temp tables created inside the text stay on the connection after it returns. SQL
            // Server drops a local temp table created in dynamic SQL when that execution ends.
            vars = inner;
            try
            {
                ExecList(Parse(sql));
            }
            catch (ReturnSignal)
            {
            }
            finally
            {
                vars = outer;
            }
        }

        object Evaluate(ScalarExpression e)
        {
            Translator tr = new Translator(this);
            Expr x = tr.Scalar(e, null);
            return Scalar("SELECT " + x.Sql, tr.Params);
        }

        void Assign(string name, object value)
        {
            Var v = GetVar(name);
            v.Value = SqlTypes.ToStore(value, v.Type, v.Length);
        }

        SqliteCommand Command(string sql, Dictionary<string, object> ps)
        {
            SqliteCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            if (ps != null)
            {
                foreach (KeyValuePair<string, object> p in ps)
                {
                    cmd.Parameters.Add(new SqliteParameter(p.Key, p.Value ?? DBNull.Value));
                }
            }
            return cmd;
        }

        int NonQuery(string sql, Dictionary<string, object> ps)
        {
            using (SqliteCommand cmd = Command(sql, ps))
            {
                return Wrap(() => cmd.ExecuteNonQuery());
            }
        }

        void Ddl(string sql, Dictionary<string, object> ps)
        {
            NonQuery(sql, ps);
            schema.Clear();
        }

        object Scalar(string sql, Dictionary<string, object> ps)
        {
            using (SqliteCommand cmd = Command(sql, ps))
            {
                object v = Wrap(() => cmd.ExecuteScalar());
                return v is DBNull ? null : v;
            }
        }

        DataTable Read(string sql, Dictionary<string, object> ps, List<Col> cols)
        {
            List<object[]> rows = new List<object[]>();
            using (SqliteCommand cmd = Command(sql, ps))
            {
                Wrap(() =>
                {
                    using (SqliteDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            object[] row = new object[cols.Count];
                            for (int i = 0; i < cols.Count; i++)
                            {
                                row[i] = r.GetValue(i);
                            }
                            rows.Add(row);
                        }
                    }
                    return 0;
                });
            }
            DataTable dt = new DataTable();
            string[] types = new string[cols.Count];
            for (int i = 0; i < cols.Count; i++)
            {
                types[i] = cols[i].Type;
                if (types[i] == null)
                {
                    object first = rows.Select(x => x[i]).FirstOrDefault(x => x != null && !(x is DBNull));
                    // A column with no known type and no non-null value comes back as int, while
                    // SQL Server would give the declared type of the expression.
                    types[i] = first == null ? "int" : SqlTypes.FromValue(first);
                }
                dt.Columns.Add(cols[i].Name, SqlTypes.ClrType(types[i]));
            }
            foreach (object[] row in rows)
            {
                dt.Rows.Add(row.Select((v, i) => SqlTypes.ToClr(v, types[i])).ToArray());
            }
            dt.AcceptChanges();
            return dt;
        }

        static T Wrap<T>(Func<T> f)
        {
            try
            {
                return f();
            }
            catch (SqliteException e)
            {
                // The error keeps SQLite's message text; SQL Server's own message wording and
                // error number are not reproduced.
                throw new SqlServerError(e.Message);
            }
        }
    }
}
