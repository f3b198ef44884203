using System;
using System.Collections.Generic;
using System.Data;

namespace FacBill
{
    /// <summary>
    /// A module's bill: its print tables, built by InitBill as empty DataTables (named columns and
    /// TableName) from the bill definition rows of Sys_BillTableColumn (src/Database/bills.sql).
    /// The print code copies its data into clones of these tables by column name.
    /// </summary>
    public abstract class Fac_BillBase
    {
        protected readonly string moduleCode;
        /// <summary>The detail tables in definition order.</summary>
        protected readonly List<DataTable> detailTables = new List<DataTable>();

        protected Fac_BillBase(string moduleCode)
        {
            this.moduleCode = moduleCode;
        }

        /// <summary>The master print table; null before InitBill.</summary>
        public DataTable MastTable { get; private set; }

        /// <summary>
        /// Builds the module's print tables from its definition. The callers always pass true
        /// (build the tables for printing). Throws when the module has no definition.
        /// </summary>
        public void InitBill(bool bPrint)
        {
            DataTable dtDefine = FacPUB.Wordbook.ExecutQuery("SELECT TableKind, TableName, ColumnName, DataType FROM Sys_BillTableColumn WHERE ModuleCode = @p0 ORDER BY TableKind, SortNo", moduleCode);
            if (dtDefine.Rows.Count == 0)
            {
                throw new Exception("单据定义不存在：" + moduleCode);
            }
            DataTable master = null;
            List<DataTable> details = new List<DataTable>();
            Dictionary<string, DataTable> tables = new Dictionary<string, DataTable>();
            foreach (DataRow dr in dtDefine.Rows)
            {
                string tableName = dr["TableName"].ToString();
                DataTable dt;
                if (!tables.TryGetValue(tableName, out dt))
                {
                    dt = new DataTable(tableName);
                    tables.Add(tableName, dt);
                    if (dr["TableKind"].ToString() == "M")
                    {
                        master = dt;
                    }
                    else
                    {
                        details.Add(dt);
                    }
                }
                dt.Columns.Add(dr["ColumnName"].ToString(), Type.GetType("System." + dr["DataType"].ToString(), true));
            }
            MastTable = master;
            detailTables.Clear();
            detailTables.AddRange(details);
        }
    }

    /// <summary>A bill with one print table (the master).</summary>
    public class Fac_Bill_1Table : Fac_BillBase
    {
        public Fac_Bill_1Table(string moduleCode) : base(moduleCode)
        {
        }
    }

    /// <summary>A bill with a master and one detail print table.</summary>
    public class Fac_Bill_2Table : Fac_BillBase
    {
        public Fac_Bill_2Table(string moduleCode) : base(moduleCode)
        {
        }

        /// <summary>The detail print table; null before InitBill or when the module has none.</summary>
        public DataTable DetailTable
        {
            get { return detailTables.Count > 0 ? detailTables[0] : null; }
        }
    }

    /// <summary>A bill with a master and named detail print tables.</summary>
    public class Fac_Bill_1Z2C0STable : Fac_BillBase
    {
        public Fac_Bill_1Z2C0STable(string moduleCode) : base(moduleCode)
        {
        }

        /// <summary>The detail print table of that name; null when the module has none by it.</summary>
        public DataTable DetailGetData(string tableName)
        {
            return detailTables.Find(dt => dt.TableName == tableName);
        }
    }
}
