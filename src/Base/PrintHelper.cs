/*
 * Prepares what FastReport printing needs: template files, data sets and printer names. Templates
 * are read from Bas_CustomPrintTemplate and written to uniquely named .frx files under the Temp
 * folder of the write path. Data sets are built by copying rows, column by column and by name,
 * into clones of report-shaped tables, and the source tables are cleared afterwards. Printer
 * settings are an XML document stored per company and operator in WMS_Set_Config. The Check
 * methods write it to the local pathPrinter file, and GetPrinterName reads that file, so it sees
 * whatever the last Check call left there.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using FrmPUB;
using System.IO;
using System.Xml.Linq;

namespace FrmEWMS.Base
{
    public class PrintHelper
    {
        /// <summary>
        /// GetConfigFullFileName and GetConfigXmlFileName create this folder when it is missing;
        /// the other methods assume it exists.
        /// </summary>
        static string reportPath = Path.Combine(FacPUB.SysParam.WriteFilePath, "Temp");
        static string extendName = ".frx";

        /// <summary>
        /// Shared settings file: the three Check methods delete and rewrite it, while
        /// GetPrinterName only reads it.
        /// </summary>
        static string pathPrinter = reportPath + "PickPrinter.xml";

        /// <summary>
        /// Turns null into "" and doubles each apostrophe so the value stays one string inside a
        /// quoted SQL literal, e.g. a'b becomes a''b.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 根据参数和选择的模板获取模板文件的全限定名
        /// </summary>
        /// <param name="modulecode">业务单据模块编号</param>
        /// <param name="templateid">打印模板编号</param>
        /// <returns></returns>
        public static string GetConfigFullFileName(string modulecode, string templateid)
        {
            // Only the first row is used when several rows share the same company, module and
            // template ID.
            DataTable drcollection = FacPUB.Wordbook.ExecutQuery(string.Format("Select * From Bas_CustomPrintTemplate WHERE CompanyID = '{0}' AND ModuleCode = '{1}' AND TemplateID = '{2}' ", SqlText(FacPUB.SysParam.Company), SqlText(modulecode), SqlText(templateid)));
            // A null result is raised as the localized NoPrintTemplate error; an empty table
            // instead falls through and returns "".
            if (drcollection == null)
            {
                throw new Exception(FrmGetRes.GetInfo("NoPrintTemplate"));
            }

            if (drcollection != null && drcollection.Rows.Count > 0)
            {
                DataRow dr = drcollection.Rows[0];

                //生成的模板文件放到系统临时文件夹中
                if (!Directory.Exists(reportPath))
                {
                    if (!CommonCls.Common.CreateDirectory(reportPath)) throw new Exception("创建模板文件夹" + reportPath + "失败, 请联系管理员!");
                }
                // A fresh GUID in "N" form (32 hex digits, no dashes) keeps repeated calls for one
                // template from writing the same file. The caller owns the file and has to delete
                // it, as Print1 in ThreadPrint does.
                string fileName = dr["TemplateName"].ToString() + "_" + Guid.NewGuid().ToString("N") + extendName;

                fileName = Path.Combine(reportPath, fileName);

                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }

                string TemplateContent = dr["TemplateContent"].ToString();
                // The template text is stored in the row itself, so it has to be written to disk
                // before the report engine can load it from a path.
                File.WriteAllText(fileName, TemplateContent, System.Text.Encoding.UTF8);

                return fileName;
            }
            else return "";

        }

        /// <summary>
        /// 得到标准打印格式数据源
        /// </summary>
        /// <param name="drPick"></param>
        /// <param name="dtDetail"></param>
        /// <returns></returns>
        public static DataSet GetPrintDataSet(DataTable drPick, DataTable dtDetail, DataTable dtSize, DataTable dtMS, DataTable dtDS, DataTable dtSS)
        {
            // Tables are added in the order detail, size, master. Detail and size appear only when
            // their inputs have rows; master is always present, and it is empty when drPick is
            // null or has no rows.
            DataSet ds = new DataSet();

            // dtMS, dtDS and dtSS supply only the shapes. They must not be null, because each one
            // is cloned, and their table names become the names of the tables in the result.
            DataTable dtMaster = CreateStandardPrintDataMasterTable(drPick, dtMS);
            if (dtDetail != null && dtDetail.Rows.Count > 0)
            {
                DataTable dtDetail1 = CreateStandardPrintDataDTable(dtDetail, dtDS);
                ds.Tables.Add(dtDetail1);
            }

            if (dtSize != null && dtSize.Rows.Count > 0)
            {
                DataTable dtSize1 = CreateStandardPrintDataSTable(dtSize, dtSS);
                ds.Tables.Add(dtSize1);
            }

            ds.Tables.Add(dtMaster);
            // The caller's input tables are emptied after copying, so their rows are gone once
            // this returns.
            if (drPick != null)
            {
                drPick.Clear();
            }

            if (dtDetail != null)
            {
                dtDetail.Clear();
            }
            if (dtSize != null)
            {
                dtSize.Clear();
            }
            return ds;
        }

        /// <summary>
        /// 构建标准打印格式数据源
        /// </summary>
        /// <param name="dtPrint"></param>
        /// <param name="DT"></param>
        /// <returns></returns>
        private static DataTable CreateStandardPrintDataSTable(DataTable dtPrint, DataTable DT)
        {
            // Rows are copied into DT's shape by column name. If DT has columns A and B and
            // dtPrint has A and C, each new row gets A, leaves B at its default, and C is dropped.
            DataTable dtImport = DT.Clone();
            dtImport.TableName = DT.TableName; //表名
            if (dtPrint == null || dtPrint.Rows.Count == 0) return dtImport;

            foreach (DataRow dr in dtPrint.Rows)
            {
                DataRow newRow = dtImport.NewRow();
                foreach (DataColumn dc in dtImport.Columns)
                {
                    if (dtPrint.Columns.Contains(dc.ColumnName))
                    {
                        newRow[dc.ColumnName] = dr[dc.ColumnName];
                    }
                }
                newRow.EndEdit();
                dtImport.Rows.Add(newRow);
            }
            // AcceptChanges marks the copied rows Unchanged, so the returned table carries no
            // pending inserts.
            dtImport.AcceptChanges();
            return dtImport;
        }
        /// <summary>
        /// Same by-name copy as CreateStandardPrintDataSTable; GetPrintOutDataSet and
        /// GetPrintPickDataSet use this one for every table they build.
        /// </summary>
        private static DataTable CreateStandardPrintDataDTable(DataTable dtPrint, DataTable DT)
        {
            DataTable dtImport = DT.Clone();
            dtImport.TableName = DT.TableName; //表名
            if (dtPrint == null || dtPrint.Rows.Count == 0) return dtImport;

            foreach (DataRow dr in dtPrint.Rows)
            {
                DataRow newRow = dtImport.NewRow();

                foreach (DataColumn dc in dtImport.Columns)
                {
                    if (dtPrint.Columns.Contains(dc.ColumnName))
                    {
                        newRow[dc.ColumnName] = dr[dc.ColumnName];
                    }
                }
                newRow.EndEdit();
                dtImport.Rows.Add(newRow);
            }
            dtImport.AcceptChanges();
            return dtImport;
        }

        /// <summary>
        /// Same copy again, used for the master table of GetPrintDataSet.
        /// </summary>
        private static DataTable CreateStandardPrintDataMasterTable(DataTable dtPrint, DataTable DT)
        {
            DataTable dtImport = DT.Clone();
            dtImport.TableName = DT.TableName; //表名
            if (dtPrint == null || dtPrint.Rows.Count == 0) return dtImport;

            foreach (DataRow dr in dtPrint.Rows)
            {
                DataRow newRow = dtImport.NewRow();

                foreach (DataColumn dc in dtImport.Columns)
                {
                    if (dtPrint.Columns.Contains(dc.ColumnName))
                    {
                        newRow[dc.ColumnName] = dr[dc.ColumnName];
                    }
                }
                newRow.EndEdit();
                dtImport.Rows.Add(newRow);
            }
            dtImport.AcceptChanges();
            return dtImport;
        }

        /// <summary>
        /// Only returns a unique path under the Temp folder, creating the folder if needed. No file
        /// is written here, so the caller has to create it.
        /// </summary>
        public static string GetConfigXmlFileName(string name)
        {
            //生成的xml文件放到系统临时文件夹中
            if (!Directory.Exists(reportPath))
            {
                if (!CommonCls.Common.CreateDirectory(reportPath)) throw new Exception("创建模板文件夹" + reportPath + "失败, 请联系管理员!");
            }
            string fileName = name + "_" + Guid.NewGuid().ToString("N") + ".xml";

            fileName = Path.Combine(reportPath, fileName);

            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            return fileName;
        }

        /// <summary>
        /// 根据参数，返回不同模式下的打印机类型
        /// </summary>
        /// <param name="type"></param>
        /// <returns> -1为启用打印机，但是线程不满足模式对应关系，0为未设置过，1为有设置且已启用打印机 </returns>
        public static int CheckPrinter(int type)
        {
            // Stays 0 when no settings row exists for this company and operator, or when an error
            // is caught before a result is set.
            int flag = 0;
            System.Data.DataTable printerTable = new DataTable("MagSetTable");
            try
            {
                // Only the first returned row is used; its Condition column holds the settings XML
                // with KeyCode and KeyValue entries.
                DataTable drcollection = FacPUB.Wordbook.ExecutQuery(string.Format("SELECT Condition FROM WMS_Set_Config WHERE CompanyID = '{0}' AND  Operator = '{1}' AND   Type =1 ", SqlText(FacPUB.SysParam.Company), SqlText(FacPUB.SysParam.PersonnelID)));

                if (drcollection != null && drcollection.Rows.Count > 0)
                {
                    if (File.Exists(pathPrinter))
                    {
                        File.Delete(pathPrinter);
                    }
                    // The XML is saved to pathPrinter and then read back from that file with
                    // DataTable.ReadXml. The same file is what GetPrinterName reads later.
                    XDocument xdoc = XDocument.Parse(drcollection.Rows[0][0].ToString());
                    xdoc.Save(pathPrinter);
                    if (File.Exists(pathPrinter))
                    {
                        printerTable.ReadXml(pathPrinter);
                        if (type == 0)
                        {
                            // Any PickDoc key with a non-empty value gives 1, and -1 when all are
                            // empty or missing. For example, PickDoc1="" and PickDoc2="P2" gives
                            // 1.
                            printerTable.DefaultView.RowFilter = " KeyCode like  'PickDoc%' and KeyValue <> ''";
                            if (printerTable.DefaultView.Count > 0 && printerTable.DefaultView[0]["KeyValue"].ToString() != "")
                            {

                                flag = 1;
                            }
                            else
                            {
                                flag = -1;
                            }
                        }
                        else
                        {
                            // Every type other than 0 checks only the single PickUp key.
                            printerTable.DefaultView.RowFilter = " KeyCode =  'PickUp' and KeyValue <> ''";
                            if (printerTable.DefaultView.Count > 0 && printerTable.DefaultView[0]["KeyValue"].ToString() != "")
                            {
                                flag = 1;
                            }
                            else
                            {
                                flag = -1;
                            }
                        }
                    }
                    else
                    {
                        flag = 0;
                    }
                }

            }
            catch (Exception exp)
            {
                // Errors, such as settings text that is not valid XML, are shown to the user, and
                // the current flag is returned instead of throwing.
                CommonCls.HKMessageBox.Show(exp.Message, FrmGetRes.GetInfo("formBaseTitle3"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return flag;
        }

        /// <summary>
        /// 根据参数，返回不同模式下的打印机类型
        /// </summary>
        /// <param name="type"></param>
        /// <returns> -1为启用打印机，但是线程不满足模式对应关系，0为未设置过，1为有设置且已启用打印机 </returns>
        public static int CheckPrinterName(int type)
        {
            // Unlike CheckPrinter there is no catch here, so query, XML and file errors reach the
            // caller.
            int flag = 0;
            System.Data.DataTable printerTable = new DataTable("MagSetTable");
            DataTable drcollection = FacPUB.Wordbook.ExecutQuery(string.Format("SELECT Condition FROM WMS_Set_Config WHERE CompanyID = '{0}' AND  Operator = '{1}' AND   Type =1 ", SqlText(FacPUB.SysParam.Company), SqlText(FacPUB.SysParam.PersonnelID)));

            if (drcollection != null && drcollection.Rows.Count > 0)
            {
                if (File.Exists(pathPrinter))
                {
                    File.Delete(pathPrinter);
                }
                XDocument xdoc = XDocument.Parse(drcollection.Rows[0][0].ToString());
                xdoc.Save(pathPrinter);
                if (File.Exists(pathPrinter))
                {
                    printerTable.ReadXml(pathPrinter);
                    if (type == 0)
                    {
                        // This filter does not exclude empty values, so only the first match in
                        // view order decides: an empty first value gives -1 even if a later match
                        // has a value.
                        printerTable.DefaultView.RowFilter = " KeyCode like  'PickMode1%'";
                        if (printerTable.DefaultView.Count > 0 && printerTable.DefaultView[0]["KeyValue"].ToString() != "")
                        {

                            flag = 1;
                        }
                        else
                        {
                            flag = -1;
                        }
                    }
                    else if (type == 2)  //出仓单打印
                    {
                        printerTable.DefaultView.RowFilter = " KeyCode like  'PickMode2%'";
                        if (printerTable.DefaultView.Count > 0 && printerTable.DefaultView[0]["KeyValue"].ToString() != "")
                        {
                            flag = 1;
                        }
                        else
                        {
                            flag = -1;
                        }
                    }
                    else  //单据确认
                    {
                        // Any type other than 0 and 2, including 1, checks the BillCheck keys.
                        printerTable.DefaultView.RowFilter = " KeyCode like  'BillCheck%'";
                        if (printerTable.DefaultView.Count > 0 && printerTable.DefaultView[0]["KeyValue"].ToString() != "")
                        {
                            flag = 1;
                        }
                        else
                        {
                            flag = -1;
                        }
                    }
                }
                else
                {
                    flag = 0;
                }
            }
            return flag;
        }

        public static string CheckModelName(int type)
        {
            // Returns the configured value itself instead of a status. It is "" when there is no
            // row, no file or no value, and the type selects keys the same way as in
            // CheckPrinterName.
            string flag = "";
            System.Data.DataTable printerTable = new DataTable("MagSetTable");
            DataTable drcollection = FacPUB.Wordbook.ExecutQuery(string.Format("SELECT Condition FROM WMS_Set_Config WHERE CompanyID = '{0}' AND  Operator = '{1}' AND   Type =1 ", SqlText(FacPUB.SysParam.Company), SqlText(FacPUB.SysParam.PersonnelID)));

            if (drcollection != null && drcollection.Rows.Count > 0)
            {
                if (File.Exists(pathPrinter))
                {
                    File.Delete(pathPrinter);
                }
                // Rewrites the same pathPrinter file as the other Check methods, so a later
                // GetPrinterName call sees these settings.
                XDocument xdoc = XDocument.Parse(drcollection.Rows[0][0].ToString());
                xdoc.Save(pathPrinter);
                if (File.Exists(pathPrinter))
                {
                    printerTable.ReadXml(pathPrinter);
                    if (type == 0)
                    {
                        printerTable.DefaultView.RowFilter = " KeyCode like  'PickMode1%'";
                        if (printerTable.DefaultView.Count > 0 && printerTable.DefaultView[0]["KeyValue"].ToString() != "")
                        {

                            flag = printerTable.DefaultView[0]["KeyValue"].ToString();
                        }
                    }
                    else if (type == 2)  //出仓单打印
                    {
                        printerTable.DefaultView.RowFilter = " KeyCode like  'PickMode2%'";
                        if (printerTable.DefaultView.Count > 0 && printerTable.DefaultView[0]["KeyValue"].ToString() != "")
                        {
                            flag = printerTable.DefaultView[0]["KeyValue"].ToString();
                        }
                    }
                    else  //单据确认
                    {
                        printerTable.DefaultView.RowFilter = " KeyCode like  'BillCheck%'";
                        if (printerTable.DefaultView.Count > 0 && printerTable.DefaultView[0]["KeyValue"].ToString() != "")
                        {
                            flag = printerTable.DefaultView[0]["KeyValue"].ToString();
                        }
                    }
                }
            }
            return flag;
        }
        /// <summary>
        /// 根据打印类型（拣货单，总部模式1，出货单模式2；模式和拣货单是对应好的）和本地存储的xml返回对应的打印机名称
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetPrinterName(int type)
        {
            string printerName = "";
            System.Data.DataTable printerTable = new DataTable("MagSetTable");
            try
            {
                // Reads the file left by the last Check call, without querying the database. If
                // the file is missing or unreadable, the error is shown and "" is returned.
                printerTable.ReadXml(pathPrinter);
                if (printerTable.Rows.Count > 0)
                {
                    switch (type)
                    {
                        // Each PickDoc row found adds its value plus ";", even when the value is
                        // empty. PickDoc1="P1", PickDoc2="" and PickDoc3="P3" give "P1;;P3;";
                        // ThreadPrint trims this and drops the empty part, leaving two printers.
                        case 0:      //拣货单打印，返回拼接的值，以为有多份拣货单需要不同的打印机
                            printerTable.DefaultView.RowFilter = " KeyCode =  'PickDoc1'";
                            if (printerTable.DefaultView.Count > 0)
                            {
                                printerName = printerTable.DefaultView[0]["KeyValue"].ToString() + ";";
                            }
                            printerTable.DefaultView.RowFilter = " KeyCode =  'PickDoc2'";
                            if (printerTable.DefaultView.Count > 0)
                            {
                                printerName = printerName + printerTable.DefaultView[0]["KeyValue"].ToString() + ";";
                            }
                            printerTable.DefaultView.RowFilter = " KeyCode =  'PickDoc3'";
                            if (printerTable.DefaultView.Count > 0)
                            {
                                printerName = printerName + printerTable.DefaultView[0]["KeyValue"].ToString() + ";";
                            }
                            break;
                        // Types 1 to 4 each read one exact key (PickMode1, BillCheck, PickUp,
                        // PickMode2); any other type returns "".
                        case 1:
                            printerTable.DefaultView.RowFilter = " KeyCode =  'PickMode1'";
                            if (printerTable.DefaultView.Count > 0)
                            {
                                printerName = printerTable.DefaultView[0]["KeyValue"].ToString();
                            }
                            break;
                        case 2:
                            printerTable.DefaultView.RowFilter = " KeyCode =  'BillCheck'";
                            if (printerTable.DefaultView.Count > 0)
                            {
                                printerName = printerTable.DefaultView[0]["KeyValue"].ToString();
                            }
                            break;
                        case 3:
                            printerTable.DefaultView.RowFilter = " KeyCode =  'PickUp'";
                            if (printerTable.DefaultView.Count > 0)
                            {
                                printerName = printerTable.DefaultView[0]["KeyValue"].ToString();
                            }
                            break;
                        case 4:
                            printerTable.DefaultView.RowFilter = " KeyCode =  'PickMode2'";
                            if (printerTable.DefaultView.Count > 0)
                            {
                                // printerName is still "" here, so += gives the same result as
                                // assignment.
                                printerName += printerTable.DefaultView[0]["KeyValue"].ToString();
                            }
                            break;

                    }
                }
            }
            catch (Exception exp)
            {
                CommonCls.HKMessageBox.Show(exp.Message, FrmGetRes.GetInfo("formBaseTitle3"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return printerName;
        }

        public static DataSet GetPrintOutDataSet(DataTable dtDetail, DataTable dtSize, DataTable mastTable, DataTable detailTable)
        {
            // Both tables use the by-name copy: dtDetail is shaped like mastTable and dtSize like
            // detailTable. Each is added only when its input has rows, so the set may hold zero,
            // one or two tables.
            DataSet ds = new DataSet();

            if (dtDetail != null && dtDetail.Rows.Count > 0)
            {
                DataTable dtDetail1 = CreateStandardPrintDataDTable(dtDetail, mastTable);
                ds.Tables.Add(dtDetail1);
            }

            if (dtSize != null && dtSize.Rows.Count > 0)
            {
                DataTable dtSize1 = CreateStandardPrintDataDTable(dtSize, detailTable);
                ds.Tables.Add(dtSize1);
            }

            // Inputs are cleared, so callers lose those rows; ThreadPrint passes fresh single-row
            // copies here for that reason.
            if (dtDetail != null)
            {
                dtDetail.Clear();
            }
            if (dtSize != null)
            {
                dtSize.Clear();
            }
            return ds;
        }

        internal static DataSet GetPrintPickDataSet(DataTable dtM, DataTable mastTable)
        {
            // Builds one table shaped like mastTable, or returns an empty set when dtM has no
            // rows, and then clears dtM.
            DataSet ds = new DataSet();
            if (dtM != null && dtM.Rows.Count > 0)
            {
                DataTable dtMaster1 = CreateStandardPrintDataDTable(dtM,mastTable);
                ds.Tables.Add(dtMaster1);
            }


            if (dtM != null)
            {
                dtM.Clear();
            }
            return ds;
        }

        public static string GetConfigFullFileName2(string fullName)
        {


            // Only joins the name to the Temp folder; nothing checks that the file exists.
            return Path.Combine(reportPath, fullName);
        }
    }
}
