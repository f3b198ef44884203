/*
 * Prints pick bills and out bills with FastReport on several printers at once. A RunPrint overload
 * stores the tables, bill definitions and template paths in instance fields, counts the pick
 * document printers from GetPrinterName(0), and starts one STA thread per printer. It returns
 * without waiting, while the workers go on removing rows from the caller's tables. The workers
 * share the count j and take turns under one lock: each takes the first remaining row, picks a
 * printer from j modulo the thread count, prints the row and removes it. The pick overloads run
 * Print, which can also print each pick bill's out bills; the out-bill overload runs PrintOut.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Threading;
using FacBill;
using FrmPUB;

namespace FrmEWMS.Base
{
    class ThreadPrint
    {
        /// <summary>
        /// Equals the number of non-empty printer names, and is also the divisor used to choose a
        /// printer.
        /// </summary>
        private int thQty = 0; //使用的线程数量  
        /// <summary>
        /// Rows still to print; it is read and lowered only inside the lock on obj.
        /// </summary>
        private int j = 0;
        private object obj = new object();
        private DataTable dtallP = new DataTable();    //用拆单，完整拣货单作为打印条数
        private DataTable dtdttailP = new DataTable();  //明细，生成出仓单
        private DataTable dtOutP = new DataTable();   //出仓单的外箱标识
        private FacBill.Fac_Bill_1Table objBills;
        private FacBill.Fac_Bill_2Table objBills2;
        private string[] strName;  //printName
        private string[] modelName; //模板
        /// <summary>
        /// Set by the second RunPrint overload; when true, Print sends out bills for every pick
        /// bill, not only for those whose number contains "M".
        /// </summary>
        private bool IsPrintOut = false;
        private string _printFile1 = "";
        private string _printFile2 = "";
        /// <summary>
        /// Printer slot of the current row; it is written inside the lock.
        /// </summary>
        private int s = 0;
        private PrintHelper printhelper = new PrintHelper();
        /// <summary>
        /// Set by the third overload and never cleared in this class, so later calls on the same
        /// instance also skip out bills.
        /// </summary>
        private bool IsPickPrint = false; 
        #region 点击进入线程打印
        public void RunPrint(DataTable dtall, DataTable dtdetial, Fac_Bill_1Table objBill, DataTable dtOut)
        {
            dtallP = dtall;
            dtdttailP = dtdetial;
            dtOutP = dtOut;
            objBills = objBill;
            #region 判断线程数
            // For example, "P1;;P3;" becomes P1 and P3 after trimming, splitting and dropping
            // empty parts, so two threads start. With no printer set, thQty is 0 and nothing
            // prints.
            string Name = PrintHelper.GetPrinterName(0).TrimEnd(';');
            strName = Name.Split(';');
            strName = strName.Where(m => m.Length > 0).ToArray();
            thQty = strName.Length;
            #endregion
            j = dtallP.Rows.Count;
            Thread[] ths = new Thread[thQty];
            for (int i = 0; i < thQty; i++)
            {
                ths[i] = new Thread(Print);                 //创建线程，指向工作方法  
                ths[i].SetApartmentState(ApartmentState.STA);//设置单线程区域模式，使线程以某一种特定方式将数据类型传递给组件  
                ths[i].Name = "xian" + i;
                ths[i].Start(j);                            //启动线程，打印数量传入打印方法  
            }
        }

        //拆单，完整拣货单
        private void Print(object name)                     //进行打印的方法  
        {
            DataRow dr = null; int b = 0;
            // Each worker loops up to the full row count. Together the workers try more often than
            // there are rows, and a pass that finds j at 0 ends the worker.
            int a = dtallP.Rows.Count; ;
            for (b = 0; b < a; b++)
            {
                lock (obj)                                   //将指定对象锁定，完成打印工作  
                {
                    if (j > 0)                                //如果需要打印的数量大于0  
                    {
                        // This is always the first row because every path below removes the
                        // finished row; the lock keeps two workers from taking the same row.
                        dr = dtallP.Rows[0];                  //获取待打印的首行  
                        // With three printers and five rows, j runs 5, 4, 3, 2, 1, giving slots 2,
                        // 1, 0, 2, 1 and printers strName[2], [1], [0], [2], [1]. Printing happens
                        // inside the lock, so only one worker prints at a time.
                        s = j % thQty;                        // 标识打印机
                        j--;                                  //打印数量减1  
                        // A single-row copy, so that PrintPickBill prints only this pick bill.
                        DataTable dtO = dtallP.Clone();
                        dtO.Rows.Add(dr.ItemArray);
                        try
                        {
                            if (thQty >= 1)
                            {
                                if (s == 1)
                                    PrintPickBill(dtO, objBills, _printFile1, strName[1]);  //指定打印机打印
                                else if (s == 2)
                                    PrintPickBill(dtO, objBills, _printFile1, strName[2]);  //指定打印机打印
                                else
                                    PrintPickBill(dtO, objBills, _printFile1, strName[0]);  //指定打印机打印
                            }
                            // Empty copies that are reused for each out bill below. Out bills
                            // print after the pick bill when PickBillNo contains "M" or IsPrintOut
                            // is set; otherwise the row is removed and the worker moves on.
                            DataTable dtOut1 = dtOutP.Clone();
                            DataTable dtDetail1 = dtdttailP.Clone();
                            //用条码枪打印单据情况                                        
                            if (dr["PickBillNo"].ToString().Contains("M") || IsPrintOut)
                            {
                                // With IsPickPrint set, only the pick bill prints, whatever the
                                // bill number or IsPrintOut says.
                                if (IsPickPrint)   //用肉眼打印
                                {
                                    dtallP.Rows.Remove(dr); //打印完移除
                                    dtallP.AcceptChanges(); //提交
                                    continue;
                                }
                                // Each out row for this pick bill prints with the detail rows that
                                // match both its PickBillNo and its OrderOutNo. Both tables are
                                // emptied first so that each pass prints exactly one out bill.
                                DataRow[] drOut1 = dtOutP.Select("PickBillNo = '" + dr["PickBillNo"].ToString() + "'");
                                foreach (DataRow r in drOut1)
                                {
                                    dtOut1.Clear();
                                    dtDetail1.Clear();
                                    dtO.Rows.Add(dr.ItemArray);
                                    dtOut1.Rows.Add(r.ItemArray);
                                    DataRow[] drDetail1 = dtdttailP.Select("PickBillNo = '" + r["PickBillNo"].ToString() + "' and OrderOutNo = '" + r["OrderOutNo"].ToString() + "'");
                                    foreach (DataRow r1 in drDetail1)
                                    {
                                        dtDetail1.Rows.Add(r1.ItemArray);
                                    }
                                    if (thQty >= 1)
                                    {
                                        if (s == 1)
                                            PrintOutBill(dtOut1, dtDetail1, objBills2, _printFile2, strName[1]);  //指定打印机打印
                                        else if (s == 2)
                                            PrintOutBill(dtOut1, dtDetail1, objBills2, _printFile2, strName[2]);  //指定打印机打印
                                        else
                                            PrintOutBill(dtOut1, dtDetail1, objBills2, _printFile2, strName[0]);  //指定打印机打印
                                    }
                                }
                            }
                            else
                            {
                                dtallP.Rows.Remove(dr); //打印完移除
                                dtallP.AcceptChanges(); //提交
                                continue;
                            }
                            // Reached after the out bills print; the earlier branches remove the
                            // row themselves before continue.
                            dtallP.Rows.Remove(dr); //打印完移除
                            dtallP.AcceptChanges(); //提交
                        }
                        catch (Exception exp)
                        {
                            // The error is shown and the loop goes on. The row is removed as well,
                            // so the count stays in step with the rows left and the next row prints.
                            CommonCls.HKMessageBox.Show(exp.Message, FrmGetRes.GetInfo("formBaseTitle3"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            dtallP.Rows.Remove(dr);
                            dtallP.AcceptChanges();
                        }
                        // A 100 ms pause per row, taken while still holding the lock, so the other
                        // workers wait too. Rows that end early through continue skip it.
                        Thread.Sleep(100);
                    }
                    else
                    {
                        // Nothing is left to print and j never rises again, so this worker ends.
                        break;
                    }
                }

            }

        }
        #endregion
        #region 打印1
        /// <summary>
        /// Uses the PickMode1 value as a template ID for module EWMS_PickBillCreate, writes that
        /// template to a temp file, prints the data set to printname without a dialog, and then
        /// deletes the file. Nothing happens when no PickMode1 value is set.
        /// </summary>
        private void Print1(DataSet dsPrint1, string printname)
        {
            string Name = PrintHelper.GetPrinterName(1).TrimEnd(';');
            modelName = Name.Split(';');
            modelName = modelName.Where(m => m.Length > 0).ToArray();
            if (modelName.Length > 0)
            {
                if (!string.IsNullOrEmpty(modelName[0]))
                {
                    string printFile1 = PrintHelper.GetConfigFullFileName("EWMS_PickBillCreate", modelName[0]);
                    FastReport.Report report1 = new FastReport.Report();
                    report1.Load(printFile1);   //单据确认总部打印
                    report1.RegisterData(dsPrint1);
                    report1.PrintSettings.Printer = printname;
                    report1.PrintSettings.ShowDialog = false;
                    report1.Print();
                    report1.Dispose();
                    if (System.IO.File.Exists(printFile1))
                    {
                        System.IO.File.Delete(printFile1);
                    }
                }
            }

        }

        /// <summary>
        /// 拣货单打印
        /// </summary>
        /// <param name="dtMaster"></param>
        /// <param name="objBills"></param>
        /// <param name="printFile1"></param>
        /// <param name="printname"></param>
        public void PrintPickBill(DataTable dtMaster, FacBill.Fac_Bill_1Table objBills, string printFile1,string printname)
        {
            // Each row becomes its own data set and print job, with its PickBillNo as the barcode
            // text.
            if (dtMaster != null && dtMaster.Rows.Count > 0)
            {
                DataSet dsPrint1 = new DataSet();
                #region 打印拣货单
                //按出货单打印
                foreach (DataRow dr in dtMaster.Rows)
                {
                    DataTable dt = dtMaster.Clone();
                    dt.Rows.Add(dr.ItemArray);
                    // GetPrintPickDataSet clears dt, the copy, not dtMaster, so the loop over
                    // dtMaster is left intact.
                    dsPrint1 = PrintHelper.GetPrintPickDataSet(dt, objBills.MastTable);
                    Print2(dsPrint1, printname,printFile1, dr["PickBillNo"].ToString());
                }

                #endregion
            }
        }

        private void Print2(DataSet dsPrint2, string printname, string printFile2,string orderoutno)
        {
            // Loads the template from its path on every call. When the template has an object
            // named BarCode1, its text is set to the passed bill number; otherwise the number has
            // no effect.
            FastReport.Report report2 = new FastReport.Report();
            report2.Load(printFile2);   //拣货配送单
            if (report2.FindObject("BarCode1") != null)  (report2.FindObject("BarCode1") as FastReport.Barcode.BarcodeObject).Text = orderoutno;
            report2.RegisterData(dsPrint2);
            report2.PrintSettings.Printer = printname;
            report2.PrintSettings.ShowDialog = false;
            report2.Print();
            report2.Dispose();
        }

        /// <summary>
        /// 出仓单打印
        /// </summary>
        /// <param name="dtDetail"></param>
        public void PrintOutBill(DataTable dtDetail, DataTable dtSize, FacBill.Fac_Bill_2Table objBills2, string printFile1, string printname)
        {
            if (dtDetail != null && dtDetail.Rows.Count > 0)
            {
                DataSet dsPrint1 = new DataSet();
                // One print job per out row: the row, plus the dtSize rows with the same
                // OrderOutNo, form the master and detail tables, and the barcode carries the
                // OrderOutNo.
                foreach (DataRow dr in dtDetail.Rows)
                {
                    DataTable dt = dtDetail.Clone();
                    dt.Rows.Add(dr.ItemArray);
                    dsPrint1 = PrintHelper.GetPrintOutDataSet(dt, PrintSize(dr["OrderOutNo"].ToString(), dtSize), objBills2.MastTable, objBills2.DetailTable);
                    Print2(dsPrint1, printname,printFile1,dr["OrderOutNo"].ToString());
                }
            }
        }
        #endregion

        private DataTable PrintSize(string OrderOutNo, DataTable dtS)
        {
            // Returns a new table, possibly empty, holding the dtS rows whose OrderOutNo matches.
            // A new table matters because GetPrintOutDataSet clears whatever it is given.
            DataTable dt = dtS.Clone();
            DataRow[] dr = dtS.Select(" OrderOutNo = '" + OrderOutNo + "'");
            if (dr.Length > 0)
            {
                foreach (DataRow r in dr)
                {
                    dt.Rows.Add(r.ItemArray);
                }
            }
            dt.AcceptChanges();
            return dt;
        }

        #region 拣货单回车打印
        public void RunPrint(FacBill.Fac_Bill_1Table objBill, FacBill.Fac_Bill_2Table objBill2, DataTable dtAll, DataTable dtdetail, DataTable dtout, string printFile1, string printFile2, bool _IsPrintOut)
        {
            // Overload with out bills: IsPrintOut comes from the caller, and both template paths
            // are kept for the workers.
            IsPrintOut = _IsPrintOut;
            dtallP = dtAll;
            dtdttailP = dtdetail;
            dtOutP = dtout;
            objBills = objBill;
            objBills2 = objBill2;
            _printFile1 = printFile1;
            _printFile2 = printFile2;

            #region 判断线程数
            string Name = PrintHelper.GetPrinterName(0).TrimEnd(';');
            strName = Name.Split(';');
            strName = strName.Where(m => m.Length > 0).ToArray();
            thQty = strName.Length;
            #endregion
            j = dtallP.Rows.Count;
            Thread[] ths = new Thread[thQty];
            for (int i = 0; i < thQty; i++)
            {
                ths[i] = new Thread(Print);                 //创建线程，指向工作方法  
                ths[i].SetApartmentState(ApartmentState.STA);//设置单线程区域模式，使线程以某一种特定方式将数据类型传递给组件  
                ths[i].Name = "xian" + i;
                ths[i].Start(j);                            //启动线程，打印数量传入打印方法  
            }
        }

        #endregion

        public void RunPrint(FacBill.Fac_Bill_1Table objBill, DataTable dtAll, string printFile1)
        {
            IsPickPrint = true;
            dtallP = dtAll;
            objBills = objBill;
            _printFile1 = printFile1;
            #region 判断线程数
            string Name = PrintHelper.GetPrinterName(0).TrimEnd(';');
            strName = Name.Split(';');
            strName = strName.Where(m => m.Length > 0).ToArray();
            thQty = strName.Length;
            #endregion
            j = dtallP.Rows.Count;
            Thread[] ths = new Thread[thQty];
            for (int i = 0; i < thQty; i++)
            {
                ths[i] = new Thread(Print);                 //创建线程，指向工作方法  
                ths[i].SetApartmentState(ApartmentState.STA);//设置单线程区域模式，使线程以某一种特定方式将数据类型传递给组件  
                ths[i].Name = "xian" + i;
                ths[i].Start(j);                            //启动线程，打印数量传入打印方法  
            }
        }

        #region 出仓单打印
        public void RunPrint(FacBill.Fac_Bill_2Table objBill, DataTable dtDetail, DataTable dtSize, string printFile2)
        {
            // Out bills only: the dtDetail rows are the out bills, and dtSize is kept in dtOutP as
            // their size rows. Printers still come from the pick document keys.
            dtdttailP = dtDetail;
            dtOutP = dtSize;
            objBills2 = objBill;
            _printFile2 = printFile2;
            #region 判断线程数
            string Name = PrintHelper.GetPrinterName(0).TrimEnd(';');
            strName = Name.Split(';');
            strName = strName.Where(m => m.Length > 0).ToArray();
            thQty = strName.Length;
            #endregion
            // Here j counts out rows, and the workers run PrintOut instead of Print.
            j = dtdttailP.Rows.Count;
            Thread[] ths = new Thread[thQty];
            for (int i = 0; i < thQty; i++)
            {
                ths[i] = new Thread(PrintOut);                 //创建线程，指向工作方法  
                ths[i].SetApartmentState(ApartmentState.STA);//设置单线程区域模式，使线程以某一种特定方式将数据类型传递给组件  
                ths[i].Name = "xian" + i;
                ths[i].Start(j);                            //启动线程，打印数量传入打印方法  
            }
        }
        private void PrintOut(object name)                     //进行打印的方法  
        {
            DataRow dr = null; int b = 0;
            int a = dtdttailP.Rows.Count; ;
            for (b = 0; b < a; b++)
            {
                lock (obj)                                   //将指定对象锁定，完成打印工作  
                {
                    if (j > 0)                                //如果需要打印的数量大于0  
                    {
                        dr = dtdttailP.Rows[0];                  //获取待打印的首行  
                        // Same slot rule as in Print: slots 1 and 2 use strName[1] and strName[2],
                        // and any other slot uses strName[0].
                        s = j % thQty;
                        j--;                                  //打印数量减1  
                        DataTable dtOut1 = dtdttailP.Clone();
                        dtOut1.Rows.Add(dr.ItemArray);
                        try
                        {
                            if (thQty >= 1)
                            {
                                if (s == 1)
                                    PrintOutBill(dtOut1, dtOutP, objBills2, _printFile2, strName[1]);  //指定打印机打印
                                else if (s == 2)
                                    PrintOutBill(dtOut1, dtOutP, objBills2, _printFile2, strName[2]);  //指定打印机打印
                                else
                                    PrintOutBill(dtOut1, dtOutP, objBills2, _printFile2, strName[0]);  //指定打印机打印
                            }
                        }
                        catch (Exception exp)
                        {
                            CommonCls.HKMessageBox.Show(exp.Message, FrmGetRes.GetInfo("formBaseTitle3"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                        Thread.Sleep(100);
                        // Removal comes after the catch, so a failed row is dropped as well and
                        // the loop moves on to the next one.
                        dtdttailP.Rows.Remove(dr); //打印完移除
                        dtdttailP.AcceptChanges(); //提交
                    }
                    else
                    {
                        break;                                //没有待打印的行，线程结束
                    }
                }

            }
        }
        #endregion
    }
}
