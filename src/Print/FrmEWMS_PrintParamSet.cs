/*
 * Lets a user choose default printers for the three picking-order slots and the check step, and
 * choose print templates for shipping, picking orders and checking, then stores them all as one
 * XML-serialised key/value table. At construction the printer combos are filled with installed
 * printer names and the template lookups are bound to allowed CustomPrintTemplate rows of their
 * own module. The saved XML is then read from WMS_Set_Config for the current company and operator
 * into MagSetTable and pushed into the editors. Saving validates the printer and template choices,
 * rebuilds MagSetTable from every control on both tab pages, writes it with its schema to a local
 * XML file, and sends that text through ExecEspecialOperate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml;
using CommonCls;
using FacPUB;
using System.IO;
using FrmEWMS.Base;
namespace FrmEWMS.Print
{
    /// <summary>
    /// 参数设置
    /// </summary>
    public partial class FrmEWMS_PrintParamSet : FrmEWMS.Base.FrmEWMS_Base
    {
        DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private Label lbl_PickMode2;
        private DevExpress.XtraEditors.GridLookUpEdit gluPickMode2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
       
        private DevExpress.XtraEditors.XtraScrollableControl pnlBottom;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        /// <summary>
        /// The Name of every control on the two tab pages, minus its first three characters, is the
        /// key its value is saved and loaded under, so renaming an editor here or in the designer
        /// disconnects it from its stored setting.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cmbPickDoc3;
        private System.Windows.Forms.Label lbl_PickDoc3;
        private DevExpress.XtraEditors.ComboBoxEdit cmbPickDoc2;
        private System.Windows.Forms.Label lbl_PickDoc2;
        private DevExpress.XtraEditors.ComboBoxEdit cmbPickDoc1;
        private System.Windows.Forms.Label lbl_PickDoc1;
        private System.Windows.Forms.Label lbl_PickMode1;
        private DevExpress.XtraEditors.GridLookUpEdit gluPickMode1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.ComboBoxEdit cmbPickUp;
        private System.Windows.Forms.Label lbl_PickUp;

        /// <summary>
        /// Key/value buffer shared by loading and saving: filled by the database read at
        /// construction, cleared and refilled by SaveMagSet, and serialised by
        /// WriteAndReadDataTable. Its two string columns are added in the constructor.
        /// </summary>
        System.Data.DataTable MagSetTable = new System.Data.DataTable("MagSetTable");
        private Label lbl_BillCheck;
        private DevExpress.XtraEditors.GridLookUpEdit gluBillCheck;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;

        /// <summary>
        /// Order matters here: the combo items and lookup data sources must exist before
        /// WriteAndReadDataTable(1) assigns saved values to them, and both columns must be added
        /// before ReadXml fills the table and the load filters on KeyCode.
        /// </summary>
        public FrmEWMS_PrintParamSet()
        {
            InitializeComponent();

            BindPrint();

            MagSetTable.Columns.Add("KeyCode", typeof(string));
            MagSetTable.Columns.Add("KeyValue", typeof(string));

            IniTab4();

            WriteAndReadDataTable(1);

            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        }

        private void IniTab4()
        {
            // Each lookup is bound through FrmPublic.SetLookUpEdit to CustomPrintTemplate rows
            // with AllowUsed=1 and one ModuleCode (OutBillNoManage for shipping,
            // EWMS_PickBillCreate for picking orders, EWMS_OutBillCheck for checking), so each
            // lists only its own module's templates.
            FrmPublic.SetLookUpEdit("", "CustomPrintTemplate", gluPickMode2, "TemplateID;TemplateName", "TemplateID", "TemplateName", "ModuleCode='OutBillNoManage' and AllowUsed=1");
            FrmPublic.SetLookUpEdit("", "CustomPrintTemplate", gluPickMode1, "TemplateID;TemplateName", "TemplateID", "TemplateName", "ModuleCode='EWMS_PickBillCreate' and AllowUsed=1");
            FrmPublic.SetLookUpEdit("", "CustomPrintTemplate", gluBillCheck, "TemplateID;TemplateName", "TemplateID", "TemplateName", "ModuleCode='EWMS_OutBillCheck' and AllowUsed=1");

            // A blank NullText makes an unset lookup show nothing instead of placeholder text.
            gluPickMode2.Properties.NullText = "";//默认空白项
            gluPickMode1.Properties.NullText = "";//默认空白项
            gluBillCheck.Properties.NullText = "";
        }


        private void btnSave_Click(object sender, EventArgs e)
        {
            // Validation runs first, so a rejected choice leaves MagSetTable and the stored
            // settings untouched. Only a return of 1 from SaveMagSet counts as success; every
            // failure path there returns 0.
            if (!CheckPickDocIsRep())
            { return; }//检验拣货工单打印机3种方式是否有重合
            if (SaveMagSet() == 1)
            {
                HKMessageBox.Show("打印模板保存成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            else
                HKMessageBox.Show("打印模板保存出错", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving; any edits made since loading are discarded.
            this.Close();
        }

        /// <summary>
        /// 载入参数
        /// </summary>
        private void LoadParsFromFile(System.Data.DataTable MagSetTable)
        {
            // Matches each control's Name minus its first three characters against KeyCode; for
            // example, cmbPickDoc1 looks up PickDoc1. Labels yield keys such as _PickDoc1, which
            // are filtered on but never assigned. With an empty table nothing is assigned and the
            // editors keep their defaults. Any exception is shown in a message box and ends
            // loading.
            try
            {
                

                if (!IsNull(MagSetTable))
                {
                    if (MagSetTable.DefaultView.Count > 0)
                    {
                        string vKeyCode = "";
                        string vMagValue = "";

                        for (int i = 0; i < this.xtraTabPage1.Controls.Count; i++)
                        {

                            vKeyCode = xtraTabPage1.Controls[i].Name;
                            vKeyCode = vKeyCode.Remove(0, 3);
                            // The filter is left set on DefaultView afterwards. Only the first
                            // matching row's KeyValue is used, and a missing key gives an empty
                            // string.
                            MagSetTable.DefaultView.RowFilter = " KeyCode = '" + vKeyCode + "'";
                            if (MagSetTable.DefaultView.Count > 0)
                            {
                                vMagValue = MagSetTable.DefaultView[0]["KeyValue"].ToString();

                            }
                            else
                                vMagValue = string.Empty;

                            // Only controls whose exact type is ComboBoxEdit receive the value,
                            // through their Text.
                            if (xtraTabPage1.Controls[i].GetType() == typeof(DevExpress.XtraEditors.ComboBoxEdit))
                            {

                                ((DevExpress.XtraEditors.ComboBoxEdit)xtraTabPage1.Controls[i]).Text = vMagValue;

                            }
                           
                        }
                        for (int i = 0; i < this.xtraTabPage2.Controls.Count; i++)
                        {

                            vKeyCode = xtraTabPage2.Controls[i].Name;
                            vKeyCode = vKeyCode.Remove(0, 3);
                            MagSetTable.DefaultView.RowFilter = " KeyCode = '" + vKeyCode + "'";
                            if (MagSetTable.DefaultView.Count > 0)
                            {
                                vMagValue = MagSetTable.DefaultView[0]["KeyValue"].ToString();

                            }
                            else
                                vMagValue = string.Empty;
                            if (xtraTabPage2.Controls[i].GetType() == typeof(DevExpress.XtraEditors.GridLookUpEdit))
                            {
                                ////修改为,当值为空时,赋一个不存在的值,不然会默认设置到第一行!
                                if (vMagValue == string.Empty)
                                    vMagValue = "-1";

                                ((DevExpress.XtraEditors.GridLookUpEdit)xtraTabPage2.Controls[i]).EditValue = vMagValue;
                            }

                        }

                    }
                }

            }
            catch (Exception ex)
            { HKMessageBox.Show(ex.Message); }
            finally
            {

            }
        }

        /// <summary>
        /// 取中一个tabpage下的所有控件
        /// </summary>
        private int SaveMagSet()
        {
            // Rebuilds MagSetTable from scratch with one row per control on both pages, labels
            // included. Keys are formed the same way as in LoadParsFromFile, so a saved table can
            // be loaded back. The method returns the result of WriteAndReadDataTable(0), or 0 if
            // building the rows throws.
            try
            {
                MagSetTable.Clear();
                string vKeyCode = string.Empty;
                string vKeyValue = string.Empty;
                for (int i = 0; i <= this.xtraTabPage1.Controls.Count - 1; i++)
                {
                    
                        vKeyCode = xtraTabPage1.Controls[i].Name;
                        vKeyCode = vKeyCode.Remove(0, 3);
                       
                        if (xtraTabPage1.Controls[i].GetType() == typeof(DevExpress.XtraEditors.ComboBoxEdit))
                        {
                            // The combo text is stored as shown; choosing the blank first item
                            // stores an empty string.
                            vKeyValue = ((DevExpress.XtraEditors.ComboBoxEdit)xtraTabPage1.Controls[i]).Text.ToString();
                        }
                       
                        System.Data.DataRow myrow = MagSetTable.NewRow();
                        myrow["KeyCode"] = vKeyCode;
                        myrow["KeyValue"] = vKeyValue;
                        MagSetTable.Rows.Add(myrow);
                    
                }

                for (int i = 0; i <= this.xtraTabPage2.Controls.Count - 1; i++)
                {
                   
                        vKeyCode = xtraTabPage2.Controls[i].Name;
                        vKeyCode = vKeyCode.Remove(0, 3);
                        // Reset for each control so labels and an unset lookup (null, or the "-1"
                        // that loading gives an empty one) store an empty value.
                        vKeyValue = "";
                        if (xtraTabPage2.Controls[i].GetType() == typeof(DevExpress.XtraEditors.GridLookUpEdit))
                        {
                            DevExpress.XtraEditors.GridLookUpEdit chooseData = (DevExpress.XtraEditors.GridLookUpEdit)xtraTabPage2.Controls[i];
                            if (chooseData.EditValue != null && chooseData.EditValue.ToString() != "-1")
                            {
                                vKeyValue = chooseData.EditValue.ToString();  
                            }
                        }

                        System.Data.DataRow myrow = MagSetTable.NewRow();
                        myrow["KeyCode"] = vKeyCode;
                        myrow["KeyValue"] = vKeyValue;
                        MagSetTable.Rows.Add(myrow);
                    
                }
                
                return WriteAndReadDataTable(0);
            }
            
            catch
            {
                return 0;
            }


        }
        /// <summary>
        /// 读取打印机,绑定下拉框
        /// </summary>
        private void BindPrint()
        {
            // A blank item goes first in each printer list so that a slot can be left unset, which
            // CheckPickDocIsRep treats as empty.
            this.cmbPickDoc1.Properties.Items.Add("");
            this.cmbPickDoc2.Properties.Items.Add("");
            this.cmbPickDoc3.Properties.Items.Add("");
            this.cmbPickUp.Properties.Items.Add("");

            System.Drawing.Printing.PrintDocument doc = new System.Drawing.Printing.PrintDocument();
            string printername = doc.PrinterSettings.PrinterName;

            // All four combos get the same installed-printer names, so one printer can be picked
            // in several slots; the no-duplicates rule for picking-order printers is enforced only
            // when saving.
            foreach (string item in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                this.cmbPickDoc1.Properties.Items.Add(item);
                this.cmbPickDoc2.Properties.Items.Add(item);
                this.cmbPickDoc3.Properties.Items.Add(item);
                this.cmbPickUp.Properties.Items.Add(item);

            }


        }
        /// <summary>        
        /// 写入/读取XML设置文件
        /// </summary>
        /// <param name="Type">0:写文件,1,读文件</param>
        /// <returns></returns>
        private int WriteAndReadDataTable(int Type)
        {
            // Type 0 serialises and sends MagSetTable; Type 1 reads it from the database and loads
            // the editors; any other value does nothing. The method returns 1 on success and 0
            // after showing an error.
            string sRet = string.Empty;
            string NodeName = "电商仓储打印设置";
            // The local file is used only when saving, as the place the table is serialised before
            // its text is read back and sent. Loading reads from the database instead.
            string fileName = FrmEWMS.Base.PrintHelper.GetConfigXmlFileName(NodeName);
            //写入
            if (Type == 0)
            {
                if (!IsNull(MagSetTable))
                {
                    try
                    {
                        // WriteSchema puts the column definitions inline with the rows, which lets
                        // ReadXml rebuild the KeyCode/KeyValue table from the stored text alone.
                        MagSetTable.WriteXml(fileName, XmlWriteMode.WriteSchema);
                        string sSetValue=File.ReadAllText(fileName);
                        
                        // An empty file leaves nothing to send and counts as failure. Otherwise
                        // the server call receives the company, the node name, the whole XML text
                        // and the operator ID, in that order.
                        if (sSetValue == "") return 0;
                        //记录配置
                        sRet = FrmEWMS.Base.EWMSComm.LgcScanPublic.ExecEspecialOperate("FrmEWMS_PrintParamSet",
                                                new string[] { SysParam.Company, NodeName, sSetValue, SysParam.PersonnelID });

                        // Only a reply of "1" counts as saved. Null or "-1" is reported as an
                        // execution error; any other reply is shown and returns 0.
                        if (sRet == null || sRet == "-1")
                        {
                            HKMessageBox.Show("执行数据出错");
                            return 0;
                        }
                        else if (sRet != "1")
                        {
                            HKMessageBox.Show(sRet);
                            return 0;
                        }
                    }
                    catch (Exception err)
                    {
                        HKMessageBox.Show(err.Message);
                        return 0;
                    }
                }

            }
            //读取
            else if (Type == 1)
            {
                StringReader strreader = null;
                XmlTextReader xmltextreader = null;
                // Settings are looked up by the current company and operator, with Type = 1.
                string strSQL = "SELECT Condition FROM WMS_Set_Config WHERE CompanyID = '{0}' AND Type = 1 AND Operator = '{1}'";
                try
                {
                    // Single quotes are doubled so each value stays inside its SQL string literal;
                    // string.Format writes a null argument as an empty string.
                    string company = SysParam.Company == null ? null : SysParam.Company.Replace("'", "''");
                    string personnelID = SysParam.PersonnelID == null ? null : SysParam.PersonnelID.Replace("'", "''");
                    sRet = FacPUB.Wordbook.ExecuteScalar<string>(string.Format(strSQL, company, personnelID));

                    // When nothing is stored, MagSetTable stays empty and LoadParsFromFile leaves
                    // the editors as they are.
                    if (!IsNull(sRet))
                    {
                        strreader = new StringReader(sRet);
                        xmltextreader = new XmlTextReader(strreader);
                        // The stored text is parsed with DTD processing prohibited, so no document
                        // type definitions are honoured while reading it.
                        xmltextreader.DtdProcessing = DtdProcessing.Prohibit;

                        MagSetTable.ReadXml(xmltextreader);

                    }
                    LoadParsFromFile(MagSetTable);
                }
                catch (Exception err)
                {
                    HKMessageBox.Show(err.Message);
                    return 0;
                }
                finally
                {
                    // Readers are closed only if parsing began. strreader is always created just
                    // before xmltextreader, so it is non-null whenever this branch runs.
                    if (xmltextreader != null)
                    {
                        xmltextreader.Close();
                        strreader.Close();
                        strreader.Dispose();
                    }
                }
            }
            return 1;

        }
       


        /// <summary>
        /// 当保存/关闭打印参数设置时检查打印模板的类型和打印打印机是否配套
        /// </summary>
        /// <returns>如果单据参数、打印模板、打印机参数配套则返回 true，不匹配返回 false</returns>
        private bool CheckPickDocIsRep()
        {
            // The picking-order printer slots are compared only when at least two are filled. With
            // one or none set, the method returns true here and also skips the template pairing
            // check below; for example, Doc1=P1 with Doc2 and Doc3 empty passes at once.
            if (!(!chkIsNull(cmbPickDoc1.EditValue) && !chkIsNull(cmbPickDoc2.EditValue))//都不为空
                  && !(!chkIsNull(cmbPickDoc1.EditValue) && !chkIsNull(cmbPickDoc3.EditValue))
                  && !(!chkIsNull(cmbPickDoc2.EditValue) && !chkIsNull(cmbPickDoc3.EditValue)))
            { return true; }//有空值则不进行下一步判断拣货工单打印机是否重复

            // A null value becomes an empty string. Because at least two slots are filled, an
            // unset third slot cannot equal either filled one, so only two filled slots naming the
            // same printer match. For example, P1, P1, empty is rejected, while P1, P2, empty
            // passes.
            string PickDoc1 = cmbPickDoc1.EditValue == null ? "" : cmbPickDoc1.EditValue.ToString();
            string PickDoc2 = cmbPickDoc2.EditValue == null ? "" : cmbPickDoc2.EditValue.ToString();
            string PickDoc3 = cmbPickDoc3.EditValue == null ? "" : cmbPickDoc3.EditValue.ToString();
           
            if (PickDoc1 == PickDoc2 || PickDoc1 == PickDoc3 || PickDoc2 == PickDoc3)
            {
                HKMessageBox.Show("拣货工单打印机不能重复");
                return false;
            }

                // Shipping and picking templates must be both chosen or both empty ("-1" is the
                // empty value loading gives); e.g. a picking template with a blank shipping
                // template is rejected.
                if (gluPickMode1.EditValue == null || gluPickMode1.EditValue.ToString() == "" || gluPickMode1.EditValue.ToString() == "-1")
                {
                    if (gluPickMode2.EditValue == null || gluPickMode2.EditValue.ToString() == "" || gluPickMode2.EditValue.ToString() == "-1")
                        return true;
                    else
                    {
                        HKMessageBox.Show("拣货工单模板和出货模板需同步设置");

                        return false;
                    }
                    
                }
                else if (gluPickMode2.EditValue == null || gluPickMode2.EditValue.ToString() == "" || gluPickMode2.EditValue.ToString() == "-1")
                {
                    if (gluPickMode1.EditValue == null || gluPickMode1.EditValue.ToString() == "" || gluPickMode1.EditValue.ToString() == "-1")
                        return true;
                    else
                    {
                        HKMessageBox.Show("拣货工单模板和出货模板需同步设置");

                         return false;
                    }
                }

            return true;
        }
        /// <summary>
        /// 检验str值是否为空或者不存在。如果为空或者不存在的话返回true；否则返回false
        /// </summary>
        public bool chkIsNull(object str)
        {
            // Null is caught before ToString is called; any other value is judged by
            // FrmEWMS_Base.IsNull on its string form.
            if (str == null || FrmEWMS_Base.IsNull(str.ToString()))
                return true;
            else
                return false;
        }

    }
}
