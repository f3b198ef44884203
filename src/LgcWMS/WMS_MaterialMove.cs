/*
 * Serves the outbound screens through string-array arguments and DataSets, building SQL for
 * Wordbook with positional parameters named @p0, @p1 and so on. AddFilter and AddInList append
 * each filter's value and its name together, which keeps the parameter list and the WHERE text in
 * step, so one clause can be reused verbatim by several statements of a batch. OutBillCheck checks
 * outbound bills of an order's pick bills; CheckNotice then marks the order shipped, and
 * SetOrderWmsState moves shipped orders to notified. Waybill numbers come from an HTTP carrier
 * service and are written back to the order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using FacPUB;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LgcWMS
{
    /// <summary>
    /// Outbound operations of the e-commerce screens: waybill numbers from the carrier, outbound
    /// notice, outbound bill data for lists and prints, and the check of an outbound bill. The pick
    /// bill operations are in WMS_MaterialMove.PickBill.cs.
    /// </summary>
    public partial class WMS_MaterialMove
    {
        /// <summary>One barcode per material size (the lowest), so a size with two barcodes joins as one row.</summary>
        private const string OneBarCode = "(SELECT x.MaterialID, x.SizeID, MIN(x.BarCode) BarCode FROM SD_Mat_MaterialSize x GROUP BY x.MaterialID, x.SizeID)";

        #region 快递单号
        /// <summary>
        /// args: company, outBillID. Asks the carrier (SysParam.CarrierUrl) for a waybill number for
        /// the order and stores it in EWS_Out_OrderMaster.WaybillCode: "1". Otherwise the reason as
        /// text, and nothing is changed.
        /// </summary>
        public string GetWayBillNoJD(string[] args)
        {
            string company = ArgAt(args, 0);
            int outBillID;
            // ArgAt trims and turns a missing argument into "", so an absent or non-numeric ID
            // fails TryParse and gets the same reply as an unknown order.
            if (!int.TryParse(ArgAt(args, 1), out outBillID))
            {
                return "订单不存在";
            }
            // The LEFT JOIN keeps an order that has no receiver row; BuyerName, Mobile and
            // DetailAddress then read as DBNull, whose ToString is "", so the request still goes
            // out with empty receiver fields.
            DataTable dt = Wordbook.ExecutQuery(@"SELECT a.OrderBillNo, a.LogisticsCode, b.BuyerName, b.Mobile, b.DetailAddress
FROM   EWS_Out_OrderMaster a
       LEFT JOIN EWS_Out_OrderReceiverInfo b ON b.OutBillID = a.OutBillID
WHERE  a.CompanyID = @p0 AND a.OutBillID = @p1", company, outBillID);
            if (dt.Rows.Count == 0)
            {
                return "订单不存在";
            }
            DataRow order = dt.Rows[0];
            // Only the first row is used; a code of spaces counts as empty, and the trimmed code
            // is the one sent.
            if (order["LogisticsCode"].ToString().Trim() == "")
            {
                return "物流公司为空";
            }
            // Checked before any network call, so a missing setting is reported without sending a
            // request.
            if (string.IsNullOrEmpty(SysParam.CarrierUrl))
            {
                return "未设置快递接口地址";
            }

            // The request body is one flat JSON object built from the order row.
            JObject request = new JObject(
                new JProperty("OrderBillNo", order["OrderBillNo"].ToString()),
                new JProperty("LogisticsCode", order["LogisticsCode"].ToString().Trim()),
                new JProperty("ReceiverName", order["BuyerName"].ToString()),
                new JProperty("Mobile", order["Mobile"].ToString()),
                new JProperty("Address", order["DetailAddress"].ToString()));
            string waybillCode;
            try
            {
                HttpWebRequest web = (HttpWebRequest)WebRequest.Create(SysParam.CarrierUrl);
                web.Method = "POST";
                web.ContentType = "application/json; charset=utf-8";
                // Milliseconds, so 15 seconds; when it expires a WebException is raised and
                // handled below.
                web.Timeout = 15000;
                // UTF8Encoding(false) writes no byte-order mark, so the body starts with '{';
                // ContentLength takes the byte count, not the string length, because non-ASCII
                // characters take more than one byte.
                byte[] body = new UTF8Encoding(false).GetBytes(request.ToString(Formatting.None));
                web.ContentLength = body.Length;
                using (Stream stream = web.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                using (WebResponse response = web.GetResponse())
                {
                    // A missing WaybillCode key casts to null and ends at the empty check below
                    // rather than throwing here.
                    waybillCode = (string)ReadAnswer(response)["WaybillCode"];
                }
            }
            catch (WebException ex)
            {
                // A refusal comes with {"Message": ...}; no answer at all means unreachable.
                if (ex.Response != null)
                {
                    // The inner catch swallows an error body that is not JSON, so the generic
                    // connection message below is returned instead.
                    try
                    {
                        string message = (string)ReadAnswer(ex.Response)["Message"];
                        if (!string.IsNullOrEmpty(message))
                        {
                            return message;
                        }
                    }
                    catch (JsonException)
                    {
                    }
                }
                // Covers timeouts, unreachable hosts and error statuses whose body carried no
                // Message.
                return "快递接口连接失败：" + ex.Message;
            }
            catch (JsonException ex)
            {
                // Reached when a success response body is not a valid JSON object.
                return "快递接口返回内容无法识别：" + ex.Message;
            }
            if (string.IsNullOrEmpty(waybillCode))
            {
                return "快递接口没有返回运单号";
            }

            // Written only after a non-empty code came back, so each failure path leaves the order
            // unchanged; a second successful call replaces an existing WaybillCode.
            Wordbook.ExecutSql("UPDATE EWS_Out_OrderMaster SET WaybillCode = @p0 WHERE CompanyID = @p1 AND OutBillID = @p2", waybillCode, company, outBillID);
            return "1";
        }

        /// <summary>
        /// Reads the whole body as UTF-8 and parses it as one object; an array or invalid text
        /// throws a JsonException, which both call sites catch.
        /// </summary>
        private static JObject ReadAnswer(WebResponse response)
        {
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return JObject.Parse(reader.ReadToEnd());
            }
        }

        /// <summary>
        /// args: company; table 0: StockID, PickBillNo of the checked outbound bills. Fetches a
        /// waybill number (GetWayBillNoJD) for each order of those pick bills. Returns an empty
        /// DataSet.
        /// </summary>
        public DataSet GetWaybillByPickBillNo(string[] args, DataSet input)
        {
            string company = ArgAt(args, 0);
            // Null or table-less input does nothing and still returns an empty DataSet.
            if (input != null && input.Tables.Count > 0)
            {
                // done sends one request per order even when several pick bills name the same
                // OutBillID: rows for pick bills P1 and P2 both holding order 7 give one request
                // for 7.
                List<int> done = new List<int>();
                foreach (DataRow dr in input.Tables[0].Rows)
                {
                    DataTable dt = Wordbook.ExecutQuery("SELECT DISTINCT OutBillID FROM EWS_Out_PickBillDetail WHERE CompanyID = @p0 AND StockID = @p1 AND PickBillNo = @p2",
                        company, dr["StockID"].ToString(), dr["PickBillNo"].ToString());
                    foreach (DataRow order in dt.Rows)
                    {
                        int outBillID = Convert.ToInt32(order["OutBillID"]);
                        if (!done.Contains(outBillID))
                        {
                            done.Add(outBillID);
                            // The returned string is not inspected, so an order whose request
                            // fails is left without a waybill and the loop goes on.
                            GetWayBillNoJD(new string[] { company, outBillID.ToString() });
                        }
                    }
                }
            }
            return new DataSet();
        }
        #endregion

        #region 出库通知
        /// <summary>
        /// args: company, stockID, personnelID; table 0: the checked orders (OutBillID). Those of the
        /// company at WmsStatus 5 or 6 become 6 (outbound notice sent). Returns an empty DataSet, or
        /// a table whose first row is ("failure", message) when no order could be set.
        /// </summary>
        public DataSet SetOrderWmsState(string[] args, DataSet input)
        {
            // @p0 is the company and each parsed ID follows it: with IDs 12 and 15 the list is
            // company, 12, 15 and the IN list reads (@p1, @p2).
            List<object> p = new List<object> { ArgAt(args, 0) };
            List<string> ids = new List<string>();
            // Without an OutBillID column nothing is parsed and the failure table is returned.
            if (input != null && input.Tables.Count > 0 && input.Tables[0].Columns.Contains("OutBillID"))
            {
                foreach (DataRow dr in input.Tables[0].Rows)
                {
                    int id;
                    // Empty or non-numeric IDs are skipped instead of failing the call.
                    if (int.TryParse(dr["OutBillID"].ToString(), out id))
                    {
                        ids.Add(AddArg(p, id));
                    }
                }
            }
            if (ids.Count > 0)
            {
                // The same clause and parameter list serve the SELECT and the UPDATE; listed
                // orders at other statuses are left alone.
                string where = " WHERE CompanyID = @p0 AND WmsStatus IN (5, 6) AND OutBillID IN (" + string.Join(", ", ids) + ")";
                DataTable dt = Wordbook.ExecutQuery("SELECT OutBillID FROM EWS_Out_OrderMaster" + where, p.ToArray());
                // If at least one listed order qualifies, all qualifying ones are set; the failure
                // table appears only when none does.
                if (dt.Rows.Count > 0)
                {
                    Wordbook.ExecutSql("UPDATE EWS_Out_OrderMaster SET WmsStatus = 6" + where, p.ToArray());
                    return new DataSet();
                }
            }
            // Failure reply: a table Result with columns Result and Message and one row.
            DataTable failure = new DataTable("Result");
            failure.Columns.Add("Result", typeof(string));
            failure.Columns.Add("Message", typeof(string));
            failure.Rows.Add("failure", "没有可以出库通知的订单(只有已出库的订单才能出库通知)");
            DataSet ds = new DataSet();
            ds.Tables.Add(failure);
            return ds;
        }
        #endregion

        #region 出货单数据
        /// <summary>
        /// args: company, stockID, waveNo, orderOutNo, orderBillNo, logisticsCodes, payFrom, payTo,
        /// pickFrom, pickTo, checkFrom, checkTo, pickPersonnelIDs, checkPersonnelIDs, waybillCode
        /// ("" = no filter; lists ';'-joined). [0] the pick lines of the outbound bills found, [1]
        /// the outbound bills.
        /// </summary>
        public DataSet GetOutPrintData(string[] args, DataSet input)
        {
            // Each AddFilter or AddInList call below adds a parameter only when its value is
            // given, so numbers shift with the filters set: with only waveNo and payFrom, waveNo
            // becomes @p1 and the date @p2.
            List<object> p = new List<object> { ArgAt(args, 0) };
            StringBuilder where = new StringBuilder("WHERE  b.CompanyID = @p0");
            AddFilter(where, p, "b.StockID =", ArgAt(args, 1));
            AddFilter(where, p, "pm.WaveBillNo =", ArgAt(args, 2));
            AddFilter(where, p, "b.OrderOutNo =", ArgAt(args, 3));
            AddFilter(where, p, "o.OrderBillNo =", ArgAt(args, 4));
            AddInList(where, p, "o.LogisticsCode", ArgAt(args, 5));
            // ToDate turns text that is not a date into null, which AddFilter treats as no filter,
            // so a bad date widens the search instead of failing.
            AddFilter(where, p, "o.PayTime >=", ToDate(ArgAt(args, 6)));
            AddFilter(where, p, "o.PayTime <=", ToDate(ArgAt(args, 7)));
            AddFilter(where, p, "pm.PickEndTime >=", ToDate(ArgAt(args, 8)));
            AddFilter(where, p, "pm.PickEndTime <=", ToDate(ArgAt(args, 9)));
            AddFilter(where, p, "b.CheckTime >=", ToDate(ArgAt(args, 10)));
            AddFilter(where, p, "b.CheckTime <=", ToDate(ArgAt(args, 11)));
            AddInList(where, p, "pm.PickPersonnelID", ArgAt(args, 12));
            AddInList(where, p, "b.CheckPersonnelID", ArgAt(args, 13));
            AddFilter(where, p, "o.WaybillCode =", ArgAt(args, 14));

            // #ob holds the keys (company, pick bill, outbound bill) that pass the filters; both
            // result sets join back to it, so the filters on the pick bill master and the order
            // are applied once and both tables describe the same bills.
            string sql = @"SELECT b.CompanyID, b.PickBillNo, b.OrderOutNo INTO #ob
FROM   EWS_Out_PickBillDetail b
       INNER JOIN EWS_Out_PickBillMaster pm ON pm.CompanyID = b.CompanyID AND pm.PickBillNo = b.PickBillNo
       LEFT JOIN EWS_Out_OrderMaster o ON o.OutBillID = b.OutBillID
" + where + @"

SELECT s.OrderOutNo, s.PickBillNo, s.PickStatus, o.OrderBillNo, m.MaterialCode, m.MaterialName, z.SizeName, s.Qty,
       st.StorerCode PickStorerCode, s.StockID
FROM   EWS_Out_PickBillSize s
       INNER JOIN #ob x ON x.CompanyID = s.CompanyID AND x.PickBillNo = s.PickBillNo AND x.OrderOutNo = s.OrderOutNo
       INNER JOIN EWS_Out_PickBillDetail b ON b.CompanyID = s.CompanyID AND b.PickBillNo = s.PickBillNo AND b.OrderOutNo = s.OrderOutNo
       LEFT JOIN EWS_Out_OrderMaster o ON o.OutBillID = b.OutBillID
       LEFT JOIN SD_Mat_Material m ON m.MaterialID = s.MaterialID
       LEFT JOIN SD_Mat_Size z ON z.SizeID = s.SizeID
       LEFT JOIN Wms_Bas_Storer st ON st.CompanyID = s.CompanyID AND st.StorerID = s.PickStorerID
ORDER BY s.OrderOutNo, st.StorerCode, m.MaterialCode, z.SizeName

SELECT '0' Flag, o.OrderBillNo, b.OrderOutNo, o.WaybillCode, b.PickBillNo, b.SowingNo, o.LogisticsCode, o.LogisticsName, o.ShopNick,
       pm.PickEndTime PickTime, pp.PersonnelName PickPersonnelName, pu.UserName PickUserName,
       b.CheckTime, cp.PersonnelName CheckPersonnelName, cu.UserName CheckUserName,
       b.StockID, b.CompanyID, b.OutBillID, w.WaveBillStatus, b.OutStatus, pm.WaveBillNo, o.PayTime,
       r.BuyerName, r.Mobile, r.DetailAddress, r.ZipCode
FROM   #ob x
       INNER JOIN EWS_Out_PickBillDetail b ON b.CompanyID = x.CompanyID AND b.PickBillNo = x.PickBillNo AND b.OrderOutNo = x.OrderOutNo
       INNER JOIN EWS_Out_PickBillMaster pm ON pm.CompanyID = b.CompanyID AND pm.PickBillNo = b.PickBillNo
       LEFT JOIN EWS_Out_WaveBillMaster w ON w.CompanyID = pm.CompanyID AND w.WaveBillNo = pm.WaveBillNo
       LEFT JOIN EWS_Out_OrderMaster o ON o.OutBillID = b.OutBillID
       LEFT JOIN EWS_Out_OrderReceiverInfo r ON r.OutBillID = b.OutBillID
       LEFT JOIN Bas_Personnel pp ON pp.PersonnelID = pm.PickPersonnelID
       LEFT JOIN Sys_User pu ON pu.UserID = pm.PickUserID
       LEFT JOIN Bas_Personnel cp ON cp.PersonnelID = b.CheckPersonnelID
       LEFT JOIN Sys_User cu ON cu.UserID = b.CheckUserID
ORDER BY b.PickBillNo, b.SowingNo";
            // SELECT INTO yields no result set, so the lines query is the batch's first result and
            // the bills query its second.
            return Wordbook.ExecutQueryForDS(sql, p.ToArray());
        }

        /// <summary>
        /// args: company, stockID, orderOutNo. [0] the outbound bill's lines, [1] its header (order,
        /// receiver, carrier, waybill): the data of the waybill and check sheet prints.
        /// </summary>
        public DataSet GetCheckData(string[] args, DataSet input)
        {
            // ChkQty comes back as 0 from CheckBillData for every line.
            DataSet ds = CheckBillData(ArgAt(args, 0), ArgAt(args, 1), ArgAt(args, 2));
            // A checked bill prints its lines as fully checked.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // OutStatus 2 is what OutBillCheck writes on a completed check; such lines print
                // ChkQty equal to Qty, e.g. a line of Qty 3 shows 3 checked.
                if (dr["OutStatus"].ToString() == "2")
                {
                    dr["ChkQty"] = dr["Qty"];
                }
            }
            // AcceptChanges clears the modified state of the edited rows, so they are returned as
            // unchanged.
            ds.Tables[0].AcceptChanges();
            return ds;
        }

        /// <summary>
        /// args: company, stockID, "3", orderOutNo. [0] the outbound bill's lines to check (ChkQty
        /// 0), [1] its header. Always the two tables; empty when the bill is unknown.
        /// </summary>
        public DataSet GetOutCheckPrintData(string[] args, DataSet input)
        {
            // Argument index 2 is not read; orderOutNo comes from index 3.
            return CheckBillData(ArgAt(args, 0), ArgAt(args, 1), ArgAt(args, 3));
        }

        private static DataSet CheckBillData(string company, string stockID, string orderOutNo)
        {
            // @p0 is the company, @p1 the outbound bill number, and @p2 the stock only when
            // stockID is non-empty; the clause refers only to b, so both statements below can use
            // it.
            List<object> p = new List<object> { company, orderOutNo };
            StringBuilder where = new StringBuilder("WHERE  b.CompanyID = @p0 AND b.OrderOutNo = @p1");
            AddFilter(where, p, "b.StockID =", stockID);
            // Grouping by material and size sums a size picked from several storers or pick bills
            // into one line; OneBarCode has one row per material and size, so its join cannot
            // split or double a line.
            string sql = @"SELECT b.OrderOutNo, b.OutBillID, ms.BarCode, m.MaterialCode, m.MaterialShortName, m.MaterialName, z.SizeName,
       SUM(s.Qty) Qty, 0 ChkQty, b.OutStatus
FROM   EWS_Out_PickBillSize s
       INNER JOIN EWS_Out_PickBillDetail b ON b.CompanyID = s.CompanyID AND b.PickBillNo = s.PickBillNo AND b.OrderOutNo = s.OrderOutNo
       LEFT JOIN SD_Mat_Material m ON m.MaterialID = s.MaterialID
       LEFT JOIN SD_Mat_Size z ON z.SizeID = s.SizeID
       LEFT JOIN " + OneBarCode + @" ms ON ms.MaterialID = s.MaterialID AND ms.SizeID = s.SizeID
" + where + @"
GROUP BY b.OrderOutNo, b.OutBillID, s.MaterialID, s.SizeID, ms.BarCode, m.MaterialCode, m.MaterialShortName, m.MaterialName, z.SizeName, b.OutStatus
ORDER BY m.MaterialCode, z.SizeName

SELECT b.OutBillID, o.OrderBillNo, b.OrderOutNo, b.PickBillNo, b.SowingNo, o.PayTime, o.WaybillCode, o.LogisticsCode, o.LogisticsName,
       o.ShopNick, r.BuyerName, r.Mobile, r.DetailAddress, r.ZipCode, b.OutStatus, b.StockID, b.CompanyID
FROM   EWS_Out_PickBillDetail b
       LEFT JOIN EWS_Out_OrderMaster o ON o.OutBillID = b.OutBillID
       LEFT JOIN EWS_Out_OrderReceiverInfo r ON r.OutBillID = b.OutBillID
" + where;
            return Wordbook.ExecutQueryForDS(sql, p.ToArray());
        }
        #endregion

        #region 复核
        /// <summary>
        /// args: company, stockID, personnelID, orderOutNo, userID, outBillID. Marks the outbound
        /// bill checked (OutStatus 2, check person, user and time) and takes its goods out of
        /// EWMS_Inv_Storer: an empty DataSet. A table with ErrorMsg when refused.
        /// </summary>
        public DataSet OutBillCheck(string[] args, DataSet input)
        {
            string company = ArgAt(args, 0);
            string stockID = ArgAt(args, 1);
            string orderOutNo = ArgAt(args, 3);
            // The four fixed parameters come before AddFilter so the UPDATE can name @p2
            // (personnel) and @p3 (user); a given stock becomes @p4.
            List<object> p = new List<object> { company, orderOutNo, ArgAt(args, 2), ArgAt(args, 4) };
            StringBuilder where = new StringBuilder("WHERE  b.CompanyID = @p0 AND b.OrderOutNo = @p1");
            AddFilter(where, p, "b.StockID =", stockID);

            // Only the first matching row is examined; IsCancel as a bit reads "True" when set,
            // and "" when the order row is missing.
            DataTable dt = Wordbook.ExecutQuery(@"SELECT b.OutStatus, o.IsCancel
FROM   EWS_Out_PickBillDetail b
       LEFT JOIN EWS_Out_OrderMaster o ON o.OutBillID = b.OutBillID
" + where, p.ToArray());
            if (dt.Rows.Count == 0)
            {
                return CheckError("出库单[" + orderOutNo + "]不存在");
            }
            // The batch below does not filter on OutStatus, so a second run would subtract the
            // stock again; a bill already at 2 is refused.
            if (dt.Rows[0]["OutStatus"].ToString() == "2")
            {
                return CheckError("出库单[" + orderOutNo + "]已复核完成");
            }
            // A bill at OutStatus -1 or one whose order is flagged cancelled is refused.
            if (dt.Rows[0]["OutStatus"].ToString() == "-1" || dt.Rows[0]["IsCancel"].ToString() == "True")
            {
                return CheckError("出库单[" + orderOutNo + "]的订单已取消");
            }

            // One transaction totals quantities per storer, material and size into #out, marks the
            // bill checked, then lowers storer stock. Totalling first matters because a joined
            // UPDATE in SQL Server applies at most one matching source row to each target row, so
            // ungrouped lines for the same storer and size would lower stock only once. Any error
            // rolls everything back and the CATCH selects '-1', the only result set the batch can
            // produce.
            DataTable dtResult = Wordbook.ExecutQuery(@"BEGIN TRAN
BEGIN TRY
SELECT s.CompanyID, s.StockID, s.PickStorerID, s.MaterialID, s.SizeID, SUM(s.Qty) Qty INTO #out
FROM   EWS_Out_PickBillSize s
       INNER JOIN EWS_Out_PickBillDetail b ON b.CompanyID = s.CompanyID AND b.PickBillNo = s.PickBillNo AND b.OrderOutNo = s.OrderOutNo
" + where + @"
GROUP BY s.CompanyID, s.StockID, s.PickStorerID, s.MaterialID, s.SizeID

UPDATE b SET b.OutStatus = 2, b.CheckPersonnelID = @p2, b.CheckUserID = @p3, b.CheckTime = GETDATE()
FROM   EWS_Out_PickBillDetail b
" + where + @"

UPDATE a SET a.Qty = a.Qty - b.Qty
FROM   EWMS_Inv_Storer a
       INNER JOIN #out b ON b.CompanyID = a.CompanyID AND b.StockID = a.StockID AND b.PickStorerID = a.StorerID AND b.MaterialID = a.MaterialID AND b.SizeID = a.SizeID
COMMIT TRAN
END TRY
BEGIN CATCH
ROLLBACK TRAN
SELECT '-1'
END CATCH", p.ToArray());
            // A returned row therefore means the CATCH ran and nothing was saved.
            if (dtResult != null && dtResult.Rows.Count > 0)
            {
                return CheckError("出库单[" + orderOutNo + "]复核保存失败");
            }
            return new DataSet();
        }

        /// <summary>
        /// Refusal reply: a table Result with Result "-1" and the message in ErrorMsg.
        /// </summary>
        private static DataSet CheckError(string message)
        {
            DataTable dt = new DataTable("Result");
            dt.Columns.Add("Result", typeof(string));
            dt.Columns.Add("ErrorMsg", typeof(string));
            dt.Rows.Add("-1", message);
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// args: company, stockID, outBillID. The order becomes WmsStatus 5 (shipped) once it has
        /// checked outbound bills and none still open. Returns an empty DataSet.
        /// </summary>
        public DataSet CheckNotice(string[] args, DataSet input)
        {
            int outBillID;
            // A non-numeric outBillID skips the update and still returns an empty DataSet.
            if (int.TryParse(ArgAt(args, 2), out outBillID))
            {
                // Both tests are needed: at least one checked bill (OutStatus 2) and none at 0 or
                // 1; bills only at -1 and 2 qualify, a bill at 1 makes the order wait. Only orders
                // at WmsStatus 1, 2 or 3 that are not cancelled move to 5, so repeated calls leave
                // later statuses alone.
                Wordbook.ExecutSql(@"IF EXISTS (SELECT TOP 1 1 FROM EWS_Out_PickBillDetail WHERE CompanyID = @p0 AND OutBillID = @p1 AND OutStatus = 2)
   AND NOT EXISTS (SELECT TOP 1 1 FROM EWS_Out_PickBillDetail WHERE CompanyID = @p0 AND OutBillID = @p1 AND OutStatus IN (0, 1))
  BEGIN
    UPDATE EWS_Out_OrderMaster SET WmsStatus = 5 WHERE CompanyID = @p0 AND OutBillID = @p1 AND WmsStatus IN (1, 2, 3) AND IsCancel = 0
  END", ArgAt(args, 0), outBillID);
            }
            return new DataSet();
        }
        #endregion

        #region 公共
        /// <summary>
        /// A null array, a short array or a null entry gives "", and values are trimmed: for args
        /// {"C1", " 7 "}, i 1 gives "7" and i 5 gives "".
        /// </summary>
        private static string ArgAt(string[] args, int i)
        {
            return args != null && args.Length > i && args[i] != null ? args[i].Trim() : "";
        }

        /// <summary>
        /// Adds a value to the argument list and returns its name (@pN).
        /// </summary>
        private static string AddArg(List<object> args, object value)
        {
            // The name is the new value's position: with two values present the third is named
            // @p2, so the list may only grow in the order the SQL text names its parameters.
            args.Add(value);
            return "@p" + (args.Count - 1);
        }

        /// <summary>
        /// " AND column op @pN" when the value is given ("" or null: no filter).
        /// </summary>
        private static void AddFilter(StringBuilder where, List<object> args, string columnOp, object value)
        {
            // Takes object so DateTime values from ToDate share it with strings; null and ""
            // append nothing and use no parameter number.
            if (value == null || value.ToString() == "")
            {
                return;
            }
            where.Append(" AND " + columnOp + " " + AddArg(args, value));
        }

        /// <summary>
        /// " AND column IN (@pN, ...)" for a non-empty ';'-joined list.
        /// </summary>
        private static void AddInList(StringBuilder where, List<object> args, string column, string list)
        {
            // Entries are trimmed and blanks dropped: "A; ;B;" yields A and B, giving " AND column
            // IN (@p1, @p2)" when two parameters already exist; a list of only separators adds no
            // clause.
            List<string> values = list.Split(';').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
            if (values.Count > 0)
            {
                where.Append(" AND " + column + " IN (" + string.Join(", ", values.Select(v => AddArg(args, v))) + ")");
            }
        }

        /// <summary>
        /// Parses with the current culture; returning null rather than DateTime.MinValue is what
        /// makes AddFilter skip the filter.
        /// </summary>
        private static object ToDate(string value)
        {
            DateTime d;
            if (DateTime.TryParse(value, out d))
            {
                return d;
            }
            return null;
        }
        #endregion
    }
}
