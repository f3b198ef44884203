// Stands in for SQL Server: it runs the project's T-SQL on SQLite. Written from the project's
// callers (the screens' batches, src/Database and src/LgcWMS).
// This file: turns one T-SQL statement's syntax tree into SQLite SQL, keeping track of the
// T-SQL type of every expression and result column. Only the forms the callers use.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    internal sealed class Col
    {
        public string Name;
        public string Type;

        public Col(string name, string type)
        {
            Name = name;
            Type = type;
        }
    }

    /// <summary>A table in a FROM clause: its exposed name, its table (null when derived) and columns.</summary>
    internal sealed class Source
    {
        public string Name;
        public string Table;
        public List<Col> Cols;
    }

    internal sealed class Scope
    {
        public Scope Parent;
        public List<Source> Sources = new List<Source>();
    }

    internal sealed class Expr
    {
        public string Sql;
        public string Type;
        public string Literal;
        public bool IsColumn;

        public Expr(string sql, string type)
        {
            Sql = sql;
            Type = type;
        }
    }

    internal sealed class Query
    {
        public string Sql;
        public List<Col> Cols = new List<Col>();
        public List<string> Assign = new List<string>();
    }

    internal sealed class Translator
    {
        readonly Session session;
        public readonly Dictionary<string, object> Params = new Dictionary<string, object>();

        public Translator(Session session)
        {
            this.session = session;
        }

        public static string Q(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        static bool Eq(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        static string Str(string s)
        {
            return "'" + s.Replace("'", "''") + "'";
        }

        static string Last(ColumnReferenceExpression c)
        {
            return c.MultiPartIdentifier.Identifiers[c.MultiPartIdentifier.Identifiers.Count - 1].Value;
        }

        static string TableName(TableReference t)
        {
            NamedTableReference n = t as NamedTableReference;
            if (n == null)
            {
                throw new NotSupportedException("target " + t.GetType().Name);
            }
            return n.SchemaObject.BaseIdentifier.Value;
        }

        static Col FindCol(List<Col> cols, string name)
        {
            Col col = cols.FirstOrDefault(c => Eq(c.Name, name));
            if (col == null)
            {
                throw new SqlServerError("Invalid column name '" + name + "'.");
            }
            return col;
        }

        #region statements

        public string Insert(InsertStatement st)
        {
            InsertSpecification i = st.InsertSpecification;
            string table = TableName(i.Target);
            List<Col> all = session.Columns(table);
            List<Col> target = i.Columns.Count == 0 ? all : i.Columns.Select(c => FindCol(all, Last(c))).ToList();
            string source;
            ValuesInsertSource values = i.InsertSource as ValuesInsertSource;
            SelectInsertSource select = i.InsertSource as SelectInsertSource;
            if (values != null)
            {
                source = "VALUES " + string.Join(", ", values.RowValues.Select(r =>
                    "(" + string.Join(", ", r.ColumnValues.Select((e, k) => Coerce(Scalar(e, null), target[k].Type).Sql)) + ")"));
            }
            else if (select != null)
            {
                source = QueryExpr(select.Select, null, false).Sql;
            }
            else
            {
                throw new NotSupportedException("INSERT source " + i.InsertSource.GetType().Name);
            }
            return "INSERT INTO " + Q(table) + " (" + string.Join(", ", target.Select(c => Q(c.Name))) + ") " + source;
        }

        /// <summary>UPDATE t SET ... [WHERE], and UPDATE a SET ... FROM t a JOIN ... [WHERE]: the join
        /// runs in a sub-query that gives each target row (by rowid) its new values.</summary>
        public string Update(UpdateStatement st)
        {
            UpdateSpecification u = st.UpdateSpecification;
            string name = TableName(u.Target);
            Scope sc = new Scope();
            string from = null;
            Source target;
            if (u.FromClause == null)
            {
                target = new Source { Name = name, Table = name, Cols = session.Columns(name) };
                sc.Sources.Add(target);
            }
            else
            {
                from = From(u.FromClause, sc);
                target = sc.Sources.FirstOrDefault(s => s.Table != null && Eq(s.Name, name));
                if (target == null)
                {
                    throw new NotSupportedException("UPDATE target outside its FROM list");
                }
            }
            List<string> names = new List<string>();
            List<string> values = new List<string>();
            foreach (SetClause set in u.SetClauses)
            {
                AssignmentSetClause a = set as AssignmentSetClause;
                if (a == null || a.Column == null || a.AssignmentKind != AssignmentKind.Equals)
                {
                    throw new NotSupportedException("UPDATE SET form");
                }
                Col col = FindCol(target.Cols, Last(a.Column));
                names.Add(Q(col.Name));
                values.Add(Coerce(Scalar(a.NewValue, sc), col.Type).Sql);
            }
            string where = u.WhereClause == null ? "" : " WHERE " + Boolean(u.WhereClause.SearchCondition, sc);
            if (from == null)
            {
                return "UPDATE " + Q(name) + " SET " + string.Join(", ", names.Select((n, k) => n + " = " + values[k])) + where;
            }
            return "UPDATE " + Q(target.Table) + " AS \"__u\" SET " + string.Join(", ", names.Select((n, k) => n + " = \"__f\".\"__v" + k + "\""))
                + " FROM (SELECT " + Q(target.Name) + ".rowid AS \"__rid\"" + string.Concat(values.Select((v, k) => ", " + v + " AS \"__v" + k + "\""))
                + " FROM " + from + where + ") AS \"__f\" WHERE \"__f\".\"__rid\" = \"__u\".rowid";
        }

        /// <summary>DELETE [FROM] t [WHERE], and DELETE a FROM t a JOIN ... [WHERE] (by rowid).</summary>
        public string Delete(DeleteStatement st)
        {
            DeleteSpecification d = st.DeleteSpecification;
            string name = TableName(d.Target);
            Scope sc = new Scope();
            if (d.FromClause == null)
            {
                sc.Sources.Add(new Source { Name = name, Table = name, Cols = session.Columns(name) });
                return "DELETE FROM " + Q(name) + (d.WhereClause == null ? "" : " WHERE " + Boolean(d.WhereClause.SearchCondition, sc));
            }
            string from = From(d.FromClause, sc);
            Source target = sc.Sources.FirstOrDefault(s => s.Table != null && Eq(s.Name, name));
            if (target == null)
            {
                throw new NotSupportedException("DELETE target outside its FROM list");
            }
            string where = d.WhereClause == null ? "" : " WHERE " + Boolean(d.WhereClause.SearchCondition, sc);
            return "DELETE FROM " + Q(target.Table) + " WHERE rowid IN (SELECT " + Q(target.Name) + ".rowid FROM " + from + where + ")";
        }

        public string CreateTable(CreateTableStatement c)
        {
            string name = c.SchemaObjectName.BaseIdentifier.Value;
            List<string> parts = new List<string>();
            foreach (ColumnDefinition cd in c.Definition.ColumnDefinitions)
            {
                string s = Q(cd.ColumnIdentifier.Value) + " " + SqlTypes.Decl(cd.DataType);
                // Only NOT NULL and PRIMARY KEY are carried over. A CHECK, a FOREIGN KEY or a
                // UNIQUE that is not the primary key adds nothing here, and neither do the
                // definition's IDENTITY, DEFAULT and table-level constraints, all of which SQL
                // Server enforces.
                foreach (ConstraintDefinition k in cd.Constraints)
                {
                    NullableConstraintDefinition n = k as NullableConstraintDefinition;
                    UniqueConstraintDefinition pk = k as UniqueConstraintDefinition;
                    if (n != null && !n.Nullable) s += " NOT NULL";
                    if (pk != null && pk.IsPrimaryKey) s += " PRIMARY KEY";
                }
                parts.Add(s);
            }
            return "CREATE " + (name.StartsWith("#") ? "TEMP " : "") + "TABLE " + Q(name) + " (" + string.Join(", ", parts) + ")";
        }

        /// <summary>A value stored into a column of the type, converted as SQL Server converts it.</summary>
        Expr Coerce(Expr x, string type)
        {
            if (type == "datetime" && x.Type == "varchar")
            {
                return new Expr("ss_datetime(" + x.Sql + ")", "datetime");
            }
            if (SqlTypes.IsNumeric(type) && x.Type == "varchar" && x.Literal != null)
            {
                object v = SqlTypes.ToStore(x.Literal, type, 0);
                return new Expr(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture), type);
            }
            return x;
        }

        #endregion

        #region queries

        public Query QueryExpr(QueryExpression q, Scope outer, bool top)
        {
            QuerySpecification s = q as QuerySpecification;
            if (s == null)
            {
                // Only a plain SELECT is taken. UNION, EXCEPT and INTERSECT, which SQL Server
                // accepts, throw here.
                throw new NotSupportedException(q.GetType().Name);
            }
            Scope sc = new Scope { Parent = outer };
            Query r = new Query();
            string from = s.FromClause == null ? null : From(s.FromClause, sc);
            List<string> parts = new List<string>();
            foreach (SelectElement el in s.SelectElements)
            {
                SelectStarExpression star = el as SelectStarExpression;
                SelectScalarExpression se = el as SelectScalarExpression;
                SelectSetVariable sv = el as SelectSetVariable;
                if (star != null)
                {
                    string qual = star.Qualifier == null ? null : star.Qualifier.Identifiers.Last().Value;
                    foreach (Source src in sc.Sources.Where(x => qual == null || Eq(x.Name, qual)))
                    {
                        foreach (Col c in src.Cols)
                        {
                            // At the top, "+" keeps Mono.Data.Sqlite from converting the value by the
                            // column's declared type: the stand-in does that itself.
                            parts.Add((top ? "+" : "") + Q(src.Name) + "." + Q(c.Name));
                            r.Cols.Add(new Col(c.Name, c.Type));
                        }
                    }
                }
                else if (se != null)
                {
                    Expr x = Scalar(se.Expression, sc);
                    ColumnReferenceExpression cr = se.Expression as ColumnReferenceExpression;
                    string name = se.ColumnName != null ? se.ColumnName.Value : cr != null ? Last(cr) : "";
                    parts.Add((top && x.IsColumn ? "+" : "") + x.Sql);
                    r.Cols.Add(new Col(name, x.Type));
                }
                else if (sv != null && sv.AssignmentKind == AssignmentKind.Equals)
                {
                    Expr x = Scalar(sv.Expression, sc);
                    parts.Add((top && x.IsColumn ? "+" : "") + x.Sql);
                    r.Cols.Add(new Col(sv.Variable.Name, x.Type));
                    r.Assign.Add(sv.Variable.Name);
                }
                else
                {
                    throw new NotSupportedException(el.GetType().Name);
                }
            }
            UniqueNames(r.Cols);
            string sql = "SELECT " + (s.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "")
                + string.Join(", ", parts.Select((p, k) => p + " AS " + Q(r.Cols[k].Name)));
            if (from != null) sql += " FROM " + from;
            if (s.WhereClause != null) sql += " WHERE " + Boolean(s.WhereClause.SearchCondition, sc);
            // The HAVING clause and any OFFSET ... FETCH are never read, so groups are not
            // filtered and no rows are skipped, unlike in SQL Server.
            if (s.GroupByClause != null)
            {
                sql += " GROUP BY " + string.Join(", ", s.GroupByClause.GroupingSpecifications.Select(g =>
                    Scalar(((ExpressionGroupingSpecification)g).Expression, sc).Sql));
            }
            if (s.OrderByClause != null)
            {
                // Sort keys are looked up only among the FROM sources, so ordering by a
                // select-list alias throws "Invalid column name" here, where SQL Server allows it.
                sql += " ORDER BY " + string.Join(", ", s.OrderByClause.OrderByElements.Select(e =>
                    Scalar(e.Expression, sc).Sql + (e.SortOrder == SortOrder.Descending ? " DESC" : "")));
            }
            if (s.TopRowFilter != null)
            {
                // PERCENT and WITH TIES are ignored, so TOP 10 PERCENT gives ten rows rather than
                // a tenth of them as SQL Server would.
                sql += " LIMIT " + Scalar(s.TopRowFilter.Expression, sc).Sql;
            }
            r.Sql = sql;
            return r;
        }

        /// <summary>Result column names as SqlDataAdapter gives them: Column1.. for unnamed, Name1.. for repeats.</summary>
        static void UniqueNames(List<Col> cols)
        {
            int unnamed = 0;
            HashSet<string> used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (Col c in cols)
            {
                if (c.Name == "")
                {
                    c.Name = "Column" + (++unnamed);
                }
                string name = c.Name;
                for (int k = 1; used.Contains(name); k++)
                {
                    name = c.Name + k;
                }
                c.Name = name;
                used.Add(name);
            }
        }

        string From(FromClause f, Scope sc)
        {
            return string.Join(", ", f.TableReferences.Select(t => TableRef(t, sc)));
        }

        string TableRef(TableReference t, Scope sc)
        {
            NamedTableReference n = t as NamedTableReference;
            if (n != null)
            {
                string name = n.SchemaObject.BaseIdentifier.Value;
                string alias = n.Alias == null ? null : n.Alias.Value;
                sc.Sources.Add(new Source { Name = alias ?? name, Table = name, Cols = session.Columns(name) });
                return Q(name) + (alias == null ? "" : " AS " + Q(alias));
            }
            QualifiedJoin j = t as QualifiedJoin;
            // Only INNER and LEFT joins are taken. RIGHT and FULL joins, CROSS JOIN and APPLY,
            // which SQL Server runs, throw NotSupportedException.
            if (j != null && (j.QualifiedJoinType == QualifiedJoinType.Inner || j.QualifiedJoinType == QualifiedJoinType.LeftOuter))
            {
                string l = TableRef(j.FirstTableReference, sc);
                string r = TableRef(j.SecondTableReference, sc);
                return l + (j.QualifiedJoinType == QualifiedJoinType.Inner ? " JOIN " : " LEFT JOIN ") + r + " ON " + Boolean(j.SearchCondition, sc);
            }
            QueryDerivedTable d = t as QueryDerivedTable;
            if (d != null && d.Columns.Count == 0)
            {
                Query q = QueryExpr(d.QueryExpression, sc.Parent, false);
                sc.Sources.Add(new Source { Name = d.Alias.Value, Cols = q.Cols });
                return "(" + q.Sql + ") AS " + Q(d.Alias.Value);
            }
            throw new NotSupportedException(t.GetType().Name);
        }

        #endregion

        #region expressions

        public Expr Scalar(ScalarExpression e, Scope sc)
        {
            ColumnReferenceExpression cr = e as ColumnReferenceExpression;
            if (cr != null) return Column(cr, sc);
            IntegerLiteral il = e as IntegerLiteral;
            if (il != null) return new Expr(il.Value, "int") { Literal = il.Value };
            NumericLiteral nl = e as NumericLiteral;
            if (nl != null) return new Expr(nl.Value, "decimal") { Literal = nl.Value };
            StringLiteral sl = e as StringLiteral;
            if (sl != null) return new Expr(Str(sl.Value), "varchar") { Literal = sl.Value };
            if (e is NullLiteral) return new Expr("NULL", null);
            VariableReference vr = e as VariableReference;
            if (vr != null)
            {
                Var v = session.GetVar(vr.Name);
                string name = "@__v" + Params.Count;
                Params[name] = v.Value;
                return new Expr(name, v.Type);
            }
            ParenthesisExpression pe = e as ParenthesisExpression;
            if (pe != null)
            {
                Expr x = Scalar(pe.Expression, sc);
                return new Expr("(" + x.Sql + ")", x.Type) { Literal = x.Literal, IsColumn = x.IsColumn };
            }
            UnaryExpression ue = e as UnaryExpression;
            if (ue != null && ue.UnaryExpressionType == UnaryExpressionType.Negative)
            {
                Expr x = Scalar(ue.Expression, sc);
                return new Expr("-" + x.Sql, x.Type) { Literal = x.Literal == null ? null : "-" + x.Literal };
            }
            BinaryExpression be = e as BinaryExpression;
            if (be != null) return Binary(be, sc);
            CastCall cc = e as CastCall;
            if (cc != null) return Cast(Scalar(cc.Parameter, sc), cc.DataType);
            FunctionCall f = e as FunctionCall;
            if (f != null) return Function(f, sc);
            throw new NotSupportedException("expression " + e.GetType().Name);
        }

        Expr Column(ColumnReferenceExpression c, Scope sc)
        {
            if (c.ColumnType == ColumnType.Wildcard) return new Expr("*", null);
            IList<Identifier> ids = c.MultiPartIdentifier.Identifiers;
            string name = ids[ids.Count - 1].Value;
            string qual = ids.Count >= 2 ? ids[ids.Count - 2].Value : null;
            for (Scope s = sc; s != null; s = s.Parent)
            {
                List<Source> found = s.Sources.Where(x => (qual == null || Eq(x.Name, qual)) && x.Cols.Any(k => Eq(k.Name, name))).ToList();
                if (found.Count > 1)
                {
                    throw new SqlServerError("Ambiguous column name '" + name + "'.");
                }
                if (found.Count == 1)
                {
                    Col col = found[0].Cols.First(k => Eq(k.Name, name));
                    return new Expr(Q(found[0].Name) + "." + Q(col.Name), col.Type) { IsColumn = true };
                }
            }
            throw new SqlServerError("Invalid column name '" + name + "'.");
        }

        /// <summary>+ - * /; + of text (and NULL) is concatenation.</summary>
        Expr Binary(BinaryExpression b, Scope sc)
        {
            Expr l = Scalar(b.FirstExpression, sc);
            Expr r = Scalar(b.SecondExpression, sc);
            string op;
            switch (b.BinaryExpressionType)
            {
                case BinaryExpressionType.Add:
                    if ((l.Type == "varchar" && !SqlTypes.IsNumeric(r.Type)) || (r.Type == "varchar" && !SqlTypes.IsNumeric(l.Type)))
                    {
                        return new Expr("(" + l.Sql + " || " + r.Sql + ")", "varchar");
                    }
                    op = "+";
                    break;
                case BinaryExpressionType.Subtract: op = "-"; break;
                case BinaryExpressionType.Multiply: op = "*"; break;
                case BinaryExpressionType.Divide: op = "/"; break;
                // Modulo (%) and the bitwise operators throw here, though SQL Server supports
                // them.
                default: throw new NotSupportedException(b.BinaryExpressionType.ToString());
            }
            string type = SqlTypes.Higher(l.Type == "varchar" ? null : l.Type, r.Type == "varchar" ? null : r.Type) ?? "int";
            return new Expr("(" + l.Sql + " " + op + " " + r.Sql + ")", type);
        }

        Expr Cast(Expr x, DataTypeReference dt)
        {
            string type = SqlTypes.FromDataType(dt);
            switch (type)
            {
                case "varchar":
                    int len = SqlTypes.Length(dt);
                    string s = "CAST(" + x.Sql + " AS TEXT)";
                    return new Expr(len == 0 ? s : "substr(" + s + ", 1, " + (len < 0 ? 30 : len) + ")", type);
                case "decimal":
                    // The value becomes a floating-point REAL rounded to the scale, not an exact
                    // decimal as in SQL Server, so sums and comparisons can differ in the last
                    // digits.
                    return new Expr("ROUND(CAST(" + x.Sql + " AS REAL), " + SqlTypes.Scale(dt) + ")", type);
                case "datetime":
                    return new Expr(x.Type == "datetime" ? x.Sql : "ss_datetime(" + x.Sql + ")", type);
            }
            // Casts to any other type, int among them, throw here, where SQL Server converts.
            throw new NotSupportedException("CAST AS " + type);
        }

        Expr Function(FunctionCall f, Scope sc)
        {
            string name = f.FunctionName.Value.ToUpperInvariant();
            List<Expr> args = f.Parameters.Select(p => Scalar(p, sc)).ToList();
            switch (name)
            {
                case "ISNULL":
                    return new Expr("IFNULL(" + args[0].Sql + ", " + Coerce(args[1], args[0].Type).Sql + ")", args[0].Type ?? args[1].Type);
                case "GETDATE":
                    return new Expr("strftime('%Y-%m-%d %H:%M:%f','now','localtime')", "datetime");
                case "COUNT":
                    // A DISTINCT inside COUNT is not read, so COUNT(DISTINCT x) counts every
                    // non-NULL x, where SQL Server counts each distinct value once.
                    return new Expr("COUNT(" + args[0].Sql + ")", "int");
                case "SUM":
                    return new Expr("SUM(" + args[0].Sql + ")", args[0].Type == "int" || args[0].Type == "bit" ? "int" : "decimal");
                case "MAX":
                case "MIN":
                    return new Expr(name + "(" + args[0].Sql + ")", args[0].Type);
                case "OBJECT_ID":
                    // OBJECT_ID('tempdb..#t') or OBJECT_ID('t'): 1 when it exists, else NULL.
                    string obj = (args[0].Literal ?? "").Split('.').Last();
                    // SQL Server returns the object's id number, not 1, so callers here can only
                    // test the result against NULL.
                    return new Expr("(SELECT 1 FROM " + (obj.StartsWith("#") ? "temp" : "main") + ".sqlite_master WHERE name = " + Str(obj) + " COLLATE NOCASE)", "int");
            }
            // Any other built-in function, such as LEN or DATEADD, throws here, unlike SQL Server.
            throw new NotSupportedException("function " + name);
        }

        public string Boolean(BooleanExpression b, Scope sc)
        {
            BooleanComparisonExpression c = b as BooleanComparisonExpression;
            if (c != null)
            {
                string op;
                switch (c.ComparisonType)
                {
                    case BooleanComparisonType.Equals: op = "="; break;
                    case BooleanComparisonType.NotEqualToBrackets:
                    case BooleanComparisonType.NotEqualToExclamation: op = "<>"; break;
                    case BooleanComparisonType.GreaterThan: op = ">"; break;
                    case BooleanComparisonType.LessThan: op = "<"; break;
                    case BooleanComparisonType.GreaterThanOrEqualTo: op = ">="; break;
                    case BooleanComparisonType.LessThanOrEqualTo: op = "<="; break;
                    default: throw new NotSupportedException(c.ComparisonType.ToString());
                }
                // Text against a date is read as a date, as SQL Server converts it.
                Expr l = Scalar(c.FirstExpression, sc);
                Expr r = Scalar(c.SecondExpression, sc);
                if (l.Type == "datetime") r = Coerce(r, "datetime");
                if (r.Type == "datetime") l = Coerce(l, "datetime");
                // SQLite compares text exactly, so 'a' = 'a ' is false here, while SQL Server pads
                // with trailing spaces before comparing and finds the two equal.
                return l.Sql + " " + op + " " + r.Sql;
            }
            BooleanBinaryExpression bb = b as BooleanBinaryExpression;
            if (bb != null)
            {
                return "(" + Boolean(bb.FirstExpression, sc) + (bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? " AND " : " OR ") + Boolean(bb.SecondExpression, sc) + ")";
            }
            BooleanNotExpression not = b as BooleanNotExpression;
            if (not != null) return "NOT (" + Boolean(not.Expression, sc) + ")";
            BooleanParenthesisExpression p = b as BooleanParenthesisExpression;
            if (p != null) return "(" + Boolean(p.Expression, sc) + ")";
            BooleanIsNullExpression isn = b as BooleanIsNullExpression;
            if (isn != null) return Scalar(isn.Expression, sc).Sql + (isn.IsNot ? " IS NOT NULL" : " IS NULL");
            InPredicate ip = b as InPredicate;
            if (ip != null)
            {
                string list = ip.Subquery != null ? QueryExpr(ip.Subquery.QueryExpression, sc, false).Sql
                    : string.Join(", ", ip.Values.Select(v => Scalar(v, sc).Sql));
                return Scalar(ip.Expression, sc).Sql + (ip.NotDefined ? " NOT IN (" : " IN (") + list + ")";
            }
            ExistsPredicate ex = b as ExistsPredicate;
            if (ex != null) return "EXISTS (" + QueryExpr(ex.Subquery.QueryExpression, sc, false).Sql + ")";
            LikePredicate lp = b as LikePredicate;
            if (lp != null)
            {
                // An ESCAPE clause is not read. SQLite's LIKE knows only % and _, so SQL Server's
                // [abc] character sets are matched as literal text.
                return Scalar(lp.FirstExpression, sc).Sql + (lp.NotDefined ? " NOT LIKE " : " LIKE ") + Scalar(lp.SecondExpression, sc).Sql;
            }
            throw new NotSupportedException("condition " + b.GetType().Name);
        }

        #endregion
    }
}
