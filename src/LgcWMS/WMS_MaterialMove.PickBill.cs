/*
 * Builds pick bills from open outbound orders and reads them back for printing. PickBillCreate
 * loads the orders and their lines and filters them. It splits them into hot, single and multi
 * groups and gives storer stock to each group in that order. It then cuts the covered orders into
 * bills, numbers them, and writes a wave with its bills, details and size lines in one
 * transaction, returning the orders it could not cover. GetPickPrintData puts the asked bill
 * numbers in a temporary table, then reads several result sets joined on it. The helpers at the
 * end read loosely typed parameter rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using FacPUB;

namespace LgcWMS
{
    /// <summary>
    /// Pick bill operations: PickBillCreate (制作拣货工单) and GetPickPrintData (PickBillCreate mode
    /// "1", PickBillManage mode "2").
    /// </summary>
    public partial class WMS_MaterialMove
    {
        // PickBillType per kind (Sys_State EWS_PickBillType); multi bills' numbers carry "M".
        private const int PickTypeHot = 0;
        /// <summary>
        /// Single and multi bills are cut into chunks of the asked size; hot bills are grouped one
        /// per SKU instead.
        /// </summary>
        private const int PickTypeSingle = 1;
        private const int PickTypeMul = 2;

        #region 制作拣货工单
        /// <summary>
        /// args: company, stockID, personnelID; table 0: the one row of dtPickTaskPara. Returns [0] the
        /// wave number, [1] [2] [3] the lines of short orders of hot, single and multi.
        /// </summary>
        public DataSet PickBillCreate(string[] args, DataSet input)
        {
            string company = args[0];
            // Missing trailing args default to "", so a caller may pass only the company and leave
            // the warehouse to the parameter row.
            string stockID = args.Length > 1 ? args[1] : "";
            string personnelID = args.Length > 2 ? args[2] : "";
            // Only the first row of the first table is read; further rows are ignored.
            DataRow para = input.Tables[0].Rows[0];
            if (string.IsNullOrEmpty(stockID))
            {
                stockID = PickText(para, "StockID");
            }

            // Each flag counts as on only when its value reads as 1; an empty or missing column
            // gives 0, so that kind of order is left out.
            bool isHot = PickInt(para, "IsHot") == 1;
            bool isSingle = PickInt(para, "IsSingle") == 1;
            bool isMul = PickInt(para, "IsMul") == 1;
            // HotSKUQty only matters when HotSKUCode is empty; it is the least number of one-piece
            // orders a SKU needs to count as hot.
            int hotSKUQty = PickInt(para, "HotSKUQty");
            int singleBillQty = PickInt(para, "SingleBillQty");
            int mulBillQty = PickInt(para, "MulBillQty");
            string hotSKUCode = PickText(para, "HotSKUCode");

            // Orders of the company and warehouse not yet in a pick bill, with their lines.
            StringBuilder sql = new StringBuilder(@"SELECT a.OutBillID, a.OrderBillNo, b.MaterialID, b.SizeID, b.Qty, m.MaterialCode, s.SizeName, ms.BarCode
FROM   EWS_Out_OrderMaster a
       INNER JOIN EWS_Out_OrderDetail b ON b.OutBillID = a.OutBillID
       LEFT JOIN SD_Mat_Material m ON m.MaterialID = b.MaterialID
       LEFT JOIN SD_Mat_Size s ON s.SizeID = b.SizeID
       LEFT JOIN " + OneBarCode + @" ms ON ms.MaterialID = b.MaterialID AND ms.SizeID = b.SizeID
WHERE  a.CompanyID = @p0 AND a.StockID = @p1 AND a.WmsStatus = 0 AND a.IsCancel = 0");
            // The company and warehouse take @p0 and @p1, so every filter added below is numbered
            // after them.
            List<object> sqlArgs = new List<object> { company, stockID };
            DateTime? payStr = PickDate(para, "DtePayStr");
            DateTime? payEnd = PickDate(para, "DtePayEnd");
            // A missing or unreadable pay date comes back as null from PickDate, and that bound is
            // then not applied.
            AddFilter(sql, sqlArgs, "a.PayTime >=", payStr);
            AddFilter(sql, sqlArgs, "a.PayTime <=", payEnd);
            AddInList(sql, sqlArgs, "a.ShopNick", PickText(para, "ShopID"));
            AddInList(sql, sqlArgs, "a.LogisticsCode", PickText(para, "LogisticsID"));
            AddInList(sql, sqlArgs, "a.OrderBillNo", PickText(para, "BillNo"));
            // The order by pay time makes the orders list below oldest-paid first, so older orders
            // get stock first when it runs out.
            sql.Append(" ORDER BY a.PayTime, a.OutBillID, b.MaterialID, b.SizeID");
            DataTable dtLines = Wordbook.ExecutQuery(sql.ToString(), sqlArgs.ToArray());

            // Orders in pay time order, each with its lines.
            List<PickOrder> orders = new List<PickOrder>();
            // The query returns one row per order line, so rows sharing an OutBillID are gathered
            // into one PickOrder while its first appearance fixes its place in the list.
            Dictionary<int, PickOrder> byID = new Dictionary<int, PickOrder>();
            foreach (DataRow dr in dtLines.Rows)
            {
                int id = Convert.ToInt32(dr["OutBillID"]);
                PickOrder order;
                if (!byID.TryGetValue(id, out order))
                {
                    order = new PickOrder { OutBillID = id, OrderBillNo = dr["OrderBillNo"].ToString() };
                    byID.Add(id, order);
                    orders.Add(order);
                }
                order.Lines.Add(dr);
                order.Pieces += Convert.ToDecimal(dr["Qty"]);
            }

            // SKU filter: orders with a line of that goods code (or bar code).
            List<string> skuCodes = SplitList(PickText(para, "SKUCode"));
            string materialID = PickText(para, "MaterialID");
            // An order is kept whole when any one of its lines matches; its other lines still stay
            // with it.
            if (skuCodes.Count > 0 || materialID != "")
            {
                // A line matches when its goods code or bar code is in the list (if one is given)
                // and its material equals MaterialID (if one is given); both must hold.
                orders = orders.Where(o => o.Lines.Any(l =>
                    (skuCodes.Count == 0 || skuCodes.Contains(l["MaterialCode"].ToString()) || skuCodes.Contains(l["BarCode"].ToString()))
                    && (materialID == "" || l["MaterialID"].ToString() == materialID))).ToList();
            }

            // Split: one-piece orders of a hot SKU, other one-piece orders, orders of two or more.
            List<PickOrder> hotOrders = new List<PickOrder>();
            List<PickOrder> singleOrders = new List<PickOrder>();
            List<PickOrder> mulOrders = new List<PickOrder>();
            // Counts one-piece orders per SKU before the split, because a hot decision needs the
            // total over all orders, not the count seen so far.
            Dictionary<string, int> skuCount = new Dictionary<string, int>();
            foreach (PickOrder o in orders.Where(o => o.Pieces == 1))
            {
                string sku = PickSku(o.Lines[0]);
                skuCount[sku] = (skuCount.ContainsKey(sku) ? skuCount[sku] : 0) + 1;
            }
            foreach (PickOrder o in orders)
            {
                if (o.Pieces == 1)
                {
                    // A one-piece order's first line carries the piece, so it alone decides the
                    // SKU.
                    DataRow line = o.Lines[0];
                    bool hot;
                    if (hotSKUCode != "")
                    {
                        hot = line["MaterialCode"].ToString() == hotSKUCode || line["BarCode"].ToString() == hotSKUCode;
                    }
                    else
                    {
                        // Example: with HotSKUQty 3, a SKU in three one-piece orders makes all
                        // three hot, while a SKU in two makes both single. With HotSKUQty 0 or
                        // less, every one-piece order is hot.
                        hot = skuCount[PickSku(line)] >= hotSKUQty;
                    }
                    // A hot order goes to single when hot bills are off; with both off it joins no
                    // group.
                    if (isHot && hot)
                    {
                        hotOrders.Add(o);
                    }
                    else if (isSingle)
                    {
                        singleOrders.Add(o);
                    }
                }
                else if (o.Pieces > 1 && isMul)
                {
                    mulOrders.Add(o);
                }
            }

            // Stock of the warehouse per storer, less what open pick bills already hold.
            DataTable dtStock = Wordbook.ExecutQuery(@"SELECT a.StorerID, b.StorerCode, b.SubAreaID, c.AllowEPick, c.AllowUsed, a.MaterialID, a.SizeID, a.Qty
FROM   EWMS_Inv_Storer a
       INNER JOIN Wms_Bas_Storer b ON b.CompanyID = a.CompanyID AND b.StorerID = a.StorerID
       LEFT JOIN Wms_Bas_SubArea c ON c.CompanyID = b.CompanyID AND c.SubAreaID = b.SubAreaID
WHERE  a.CompanyID = @p0 AND a.StockID = @p1 AND a.Qty > 0
ORDER BY b.StorerCode, a.StorerID", company, stockID);
            // Sums what open pick lines (detail OutStatus 0 or 1) already hold per storer,
            // material and size, so the same stock is not handed out twice.
            DataTable dtHeld = Wordbook.ExecutQuery(@"SELECT a.PickStorerID, a.MaterialID, a.SizeID, SUM(a.Qty) Qty
FROM   EWS_Out_PickBillSize a
       INNER JOIN EWS_Out_PickBillDetail b ON b.CompanyID = a.CompanyID AND b.PickBillNo = a.PickBillNo AND b.OrderOutNo = a.OrderOutNo
WHERE  a.CompanyID = @p0 AND a.StockID = @p1 AND b.OutStatus IN (0, 1)
GROUP BY a.PickStorerID, a.MaterialID, a.SizeID", company, stockID);
            Dictionary<string, decimal> held = new Dictionary<string, decimal>();
            foreach (DataRow dr in dtHeld.Rows)
            {
                // The key joins storer, material and size the same way as the stock's StorerID
                // plus Sku, so the lookup below matches.
                held[dr["PickStorerID"] + "|" + dr["MaterialID"] + "|" + dr["SizeID"]] = Convert.ToDecimal(dr["Qty"]);
            }
            List<PickStock> stock = new List<PickStock>();
            foreach (DataRow dr in dtStock.Rows)
            {
                // EPick needs both the area's AllowEPick and AllowUsed flags; a storer without an
                // area row reads both as false.
                PickStock s = new PickStock
                {
                    StorerID = dr["StorerID"].ToString(),
                    StorerCode = dr["StorerCode"].ToString(),
                    SubAreaID = dr["SubAreaID"].ToString(),
                    EPick = PickBool(dr["AllowEPick"]) && PickBool(dr["AllowUsed"]),
                    Sku = dr["MaterialID"] + "|" + dr["SizeID"],
                    Qty = Convert.ToDecimal(dr["Qty"])
                };
                decimal h;
                if (held.TryGetValue(s.StorerID + "|" + s.Sku, out h))
                {
                    // Held quantity can make a storer's stock zero or negative; PickAllocate then
                    // skips it.
                    s.Qty -= h;
                }
                stock.Add(s);
            }

            // Hot bills take from the hot storer or areas, the others from theirs.
            List<PickStock> hotStock = PickStockOf(stock, PickText(para, "HotPickStorerID"), PickText(para, "HotSubareaID"));
            // Both lists hold the same PickStock objects where the filters overlap, so stock taken
            // for hot orders is no longer there for single or multi.
            List<PickStock> otherStock = PickStockOf(stock, PickText(para, "StorerID"), PickText(para, "SubareaID"));
            // Hot orders are served first, then single, then multi, so in a shortage multi orders
            // are the first to come up short.
            List<PickOrder> hotShort = PickAllocate(hotOrders, hotStock);
            List<PickOrder> singleShort = PickAllocate(singleOrders, otherStock);
            List<PickOrder> mulShort = PickAllocate(mulOrders, otherStock);

            // The pick bills: hot one per SKU, single and multi by the asked number of orders.
            List<PickBill> bills = new List<PickBill>();
            // Only covered orders make bills; an order with null Takes is short and only shows in
            // the returned tables.
            foreach (var g in hotOrders.Where(o => o.Takes != null).GroupBy(o => PickSku(o.Lines[0])))
            {
                // Each hot bill holds one SKU, so its bar code is read from the first order's
                // line.
                bills.Add(new PickBill { Type = PickTypeHot, BarCode = g.First().Lines[0]["BarCode"].ToString(), Orders = g.ToList() });
            }
            PickChunk(bills, PickTypeSingle, singleOrders.Where(o => o.Takes != null).ToList(), singleBillQty);
            PickChunk(bills, PickTypeMul, mulOrders.Where(o => o.Takes != null).ToList(), mulBillQty);

            // Numbers: prefix + yyMMddHHmmss + sequence, above any number already made this second.
            string stamp = DateTime.Now.ToString("yyMMddHHmmss");
            // One stamp is used for all numbers of this run. Example: if this second already has
            // wave numbers ending 001 and 002, the new wave takes 003.
            string waveBillNo = "WB" + stamp + PickNextSeq("EWS_Out_WaveBillMaster", "WaveBillNo", "WB" + stamp, 3).ToString("000");
            Dictionary<int, int> seqs = new Dictionary<int, int>();
            foreach (PickBill bill in bills)
            {
                string prefix = (bill.Type == PickTypeHot ? "PH" : bill.Type == PickTypeSingle ? "PS" : "PM") + stamp;
                // The next free number per kind is read from the table once, then counted up
                // locally, so bills of one kind in this run get consecutive numbers.
                if (!seqs.ContainsKey(bill.Type))
                {
                    seqs[bill.Type] = PickNextSeq("EWS_Out_PickBillMaster", "PickBillNo", prefix, 4);
                }
                bill.PickBillNo = prefix + seqs[bill.Type].ToString("0000");
                seqs[bill.Type]++;
            }
            // Order-out numbers run on across all bills of the run, one per order.
            int outSeq = PickNextSeq("EWS_Out_PickBillDetail", "OrderOutNo", "CK" + stamp, 5);

            // All writes in one batch and one transaction.
            List<object> w = new List<object> { company, stockID, personnelID, waveBillNo, DateTime.Now };
            StringBuilder batch = new StringBuilder();
            batch.AppendLine("BEGIN TRAN");
            batch.AppendLine("BEGIN TRY");
            batch.AppendLine("INSERT INTO EWS_Out_WaveBillMaster(CompanyID, StockID, WaveBillNo, WaveBillStatus, Operator, ModifyDTM) VALUES (@p0, @p1, @p3, 0, @p2, @p4)");
            foreach (PickBill bill in bills)
            {
                batch.AppendFormat("INSERT INTO EWS_Out_PickBillMaster(CompanyID, StockID, PickBillNo, WaveBillNo, PickBillType, PickBillStatus, BarCode, BillQty, Qty, Operator, ModifyDTM) VALUES (@p0, @p1, {0}, @p3, {1}, 0, {2}, {3}, {4}, @p2, @p4)",
                    AddArg(w, bill.PickBillNo), AddArg(w, bill.Type), AddArg(w, bill.BarCode), AddArg(w, bill.Orders.Count), AddArg(w, (int)bill.Orders.Sum(o => o.Pieces)));
                batch.AppendLine();
                // SowingNo is the order's place in its bill, starting at 1 in each bill.
                int sowingNo = 1;
                foreach (PickOrder o in bill.Orders)
                {
                    string orderOutNo = "CK" + stamp + (outSeq++).ToString("00000");
                    batch.AppendFormat("INSERT INTO EWS_Out_PickBillDetail(CompanyID, StockID, PickBillNo, OrderOutNo, OutBillID, SowingNo, OutStatus) VALUES (@p0, @p1, {0}, {1}, {2}, {3}, 0)",
                        AddArg(w, bill.PickBillNo), AddArg(w, orderOutNo), AddArg(w, o.OutBillID), AddArg(w, sowingNo++));
                    batch.AppendLine();
                    // One size row per take, so a line drawn from two storers becomes two rows
                    // with their own PickStorerID.
                    foreach (PickTake t in o.Takes)
                    {
                        batch.AppendFormat("INSERT INTO EWS_Out_PickBillSize(CompanyID, StockID, PickBillNo, OrderOutNo, MaterialID, SizeID, Qty, PickStorerID, PickStatus) VALUES (@p0, @p1, {0}, {1}, {2}, {3}, {4}, {5}, 0)",
                            AddArg(w, bill.PickBillNo), AddArg(w, orderOutNo), AddArg(w, t.Line["MaterialID"].ToString()), AddArg(w, t.Line["SizeID"].ToString()), AddArg(w, (int)t.Qty), AddArg(w, t.Stock.StorerID));
                        batch.AppendLine();
                    }
                    // WmsStatus 1 takes the order out of the next run's query, which only reads
                    // WmsStatus 0.
                    batch.AppendFormat("UPDATE EWS_Out_OrderMaster SET WmsStatus = 1 WHERE CompanyID = @p0 AND OutBillID = {0}", AddArg(w, o.OutBillID));
                    batch.AppendLine();
                }
            }
            batch.AppendLine("COMMIT TRAN");
            batch.AppendLine("END TRY");
            batch.AppendLine("BEGIN CATCH");
            batch.AppendLine("ROLLBACK TRAN");
            // Only the CATCH branch selects a row, so any returned row means the whole batch was
            // rolled back.
            batch.AppendLine("SELECT '-1'");
            batch.AppendLine("END CATCH");
            DataTable dtWrite = Wordbook.ExecutQuery(batch.ToString(), w.ToArray());
            if (dtWrite != null && dtWrite.Rows.Count > 0)
            {
                throw new Exception("拣货工单保存失败");
            }

            DataSet ds = new DataSet();
            DataTable dtWave = new DataTable("Wave");
            dtWave.Columns.Add("WaveBillNo", typeof(string));
            dtWave.Rows.Add(waveBillNo);
            ds.Tables.Add(dtWave);
            // Short tables are built even when empty, so callers can always read tables 1 to 3.
            ds.Tables.Add(PickShortTable("Hot", hotShort));
            ds.Tables.Add(PickShortTable("Single", singleShort));
            ds.Tables.Add(PickShortTable("Mul", mulShort));
            return ds;
        }

        /// <summary>
        /// One outbound order with its lines; Takes is set only when PickAllocate covers all of its
        /// lines.
        /// </summary>
        private class PickOrder
        {
            public int OutBillID;
            public string OrderBillNo;
            public decimal Pieces;
            public List<DataRow> Lines = new List<DataRow>();
            public List<PickTake> Takes;   // null while short
        }

        /// <summary>
        /// Stock of one SKU in one storer; Qty falls as orders take from it during a run.
        /// </summary>
        private class PickStock
        {
            public string StorerID;
            public string StorerCode;
            public string SubAreaID;
            public bool EPick;
            /// <summary>
            /// Sku is MaterialID and SizeID joined by "|", the same key PickSku builds from a line.
            /// </summary>
            public string Sku;
            public decimal Qty;
        }

        /// <summary>
        /// One draw of part or all of a line's quantity from one storer.
        /// </summary>
        private class PickTake
        {
            public DataRow Line;
            public PickStock Stock;
            public decimal Qty;
        }

        private class PickBill
        {
            public int Type;
            public string PickBillNo;
            public string BarCode = "";
            public List<PickOrder> Orders;
        }

        /// <summary>
        /// The storers stock comes from: the given storer(s) by ID or code, else the given pick
        /// areas, else every pick area open for e-commerce picking.
        /// </summary>
        private static List<PickStock> PickStockOf(List<PickStock> stock, string storer, string subareas)
        {
            // A storer given by ID or code is used whatever its area flags; the area and default
            // choices keep only storers open for e-commerce picking.
            List<string> storers = SplitList(storer);
            List<string> areas = SplitList(subareas);
            if (storers.Count > 0)
            {
                return stock.Where(s => storers.Contains(s.StorerID) || storers.Contains(s.StorerCode)).ToList();
            }
            if (areas.Count > 0)
            {
                return stock.Where(s => s.EPick && areas.Contains(s.SubAreaID)).ToList();
            }
            return stock.Where(s => s.EPick).ToList();
        }

        /// <summary>
        /// Takes the stock for each order in turn; an order whose lines can't all be covered takes
        /// nothing and is returned as short.
        /// </summary>
        private static List<PickOrder> PickAllocate(List<PickOrder> orders, List<PickStock> stock)
        {
            List<PickOrder> shorts = new List<PickOrder>();
            foreach (PickOrder o in orders)
            {
                // Takes are kept until the whole order is known to be covered, so a short order
                // can hand them back.
                List<PickTake> takes = new List<PickTake>();
                bool covered = true;
                foreach (DataRow line in o.Lines)
                {
                    decimal need = Convert.ToDecimal(line["Qty"]);
                    string sku = PickSku(line);
                    // Storers are tried in the stock query's storer-code order. Example: a need of
                    // 3 with storer A holding 2 and B holding 5 takes 2 from A and 1 from B,
                    // leaving B with 4.
                    foreach (PickStock s in stock)
                    {
                        if (need <= 0) break;
                        if (s.Sku != sku || s.Qty <= 0) continue;
                        decimal q = Math.Min(need, s.Qty);
                        s.Qty -= q;
                        need -= q;
                        takes.Add(new PickTake { Line = line, Stock = s, Qty = q });
                    }
                    if (need > 0)
                    {
                        covered = false;
                        // The order's remaining lines are not tried once one line is short.
                        break;
                    }
                }
                if (covered)
                {
                    o.Takes = takes;
                }
                else
                {
                    // Gives back what the earlier lines took, so a short order leaves the stock as
                    // it found it.
                    foreach (PickTake t in takes)
                    {
                        t.Stock.Qty += t.Qty;
                    }
                    shorts.Add(o);
                }
            }
            return shorts;
        }

        private static void PickChunk(List<PickBill> bills, int type, List<PickOrder> orders, int perBill)
        {
            // A size of 0 or less puts all orders in one bill.
            if (perBill <= 0)
            {
                perBill = int.MaxValue;
            }
            // Example: five orders with size 2 give bills of 2, 2 and 1; no orders give no bill.
            for (int i = 0; i < orders.Count; i += perBill)
            {
                bills.Add(new PickBill { Type = type, Orders = orders.Skip(i).Take(perBill).ToList() });
            }
        }

        /// <summary>
        /// Next free sequence number of numbers "prefix" + digits in that table.
        /// </summary>
        private static int PickNextSeq(string table, string column, string prefix, int digits)
        {
            // Every number with the prefix is read and the highest one is found in code.
            DataTable dt = Wordbook.ExecutQuery("SELECT " + column + " FROM " + table + " WHERE " + column + " LIKE @p0", prefix + "%");
            int next = 1;
            foreach (DataRow dr in dt.Rows)
            {
                int n;
                string s = dr[0].ToString().Substring(prefix.Length);
                // Only suffixes of exactly the given number of digits count. Example: with 0001
                // and 0003 present, next is 4; a suffix like 12 with four digits asked is ignored.
                if (s.Length == digits && int.TryParse(s, out n) && n >= next)
                {
                    next = n + 1;
                }
            }
            return next;
        }

        private static DataTable PickShortTable(string name, List<PickOrder> shorts)
        {
            // One row per line of each short order, with the order number repeated on each.
            DataTable dt = new DataTable(name);
            dt.Columns.Add("OrderBillNo", typeof(string));
            dt.Columns.Add("MaterialID", typeof(string));
            dt.Columns.Add("SizeID", typeof(string));
            dt.Columns.Add("SizeName", typeof(string));
            dt.Columns.Add("MaterialCode", typeof(string));
            dt.Columns.Add("Qty", typeof(int));
            dt.Columns.Add("OutBillID", typeof(int));
            foreach (PickOrder o in shorts)
            {
                foreach (DataRow l in o.Lines)
                {
                    dt.Rows.Add(o.OrderBillNo, l["MaterialID"].ToString(), l["SizeID"].ToString(), l["SizeName"].ToString(),
                        l["MaterialCode"].ToString(), Convert.ToInt32(l["Qty"]), o.OutBillID);
                }
            }
            return dt;
        }

        /// <summary>
        /// The key joins the material and size IDs with "|" to match PickStock.Sku.
        /// </summary>
        private static string PickSku(DataRow line)
        {
            return line["MaterialID"] + "|" + line["SizeID"];
        }
        #endregion

        #region 拣货工单数据
        /// <summary>
        /// args: company, stockID, mode, waveNo, pickBillNo, "", "", "", pickBillType, pickBillStatus,
        /// from, to, "false". Mode "1": the pick bills of one wave for PickBillCreate (6 tables);
        /// mode "2": the pick bills found by PickBillManage's filters (3 tables).
        /// </summary>
        public DataSet GetPickPrintData(string[] args, DataSet input)
        {
            // ArgAt is used for every arg here, so a shorter args array still gets read.
            string company = ArgAt(args, 0);
            string stockID = ArgAt(args, 1);
            string mode = ArgAt(args, 2);
            string waveNo = ArgAt(args, 3);
            string pickBillNo = ArgAt(args, 4);

            // #pb: the pick bills asked for.
            List<object> p = new List<object> { company };
            // Filling #pb first lets each result set below join on the same set of bills without
            // repeating the filters.
            StringBuilder sql = new StringBuilder(@"SELECT a.CompanyID, a.PickBillNo INTO #pb FROM EWS_Out_PickBillMaster a WHERE a.CompanyID = @p0");
            AddFilter(sql, p, "a.StockID =", stockID);
            if (mode == "1")
            {
                // Mode 1 matches the wave number exactly; mode 2 matches numbers containing the
                // text.
                sql.Append(" AND a.WaveBillNo = " + AddArg(p, waveNo));
            }
            else
            {
                AddFilter(sql, p, "a.WaveBillNo LIKE", waveNo == "" ? "" : "%" + waveNo + "%");
                AddFilter(sql, p, "a.PickBillNo LIKE", pickBillNo == "" ? "" : "%" + pickBillNo + "%");
                AddInList(sql, p, "a.PickBillType", ArgAt(args, 8));
                AddInList(sql, p, "a.PickBillStatus", ArgAt(args, 9));
                AddFilter(sql, p, "a.ModifyDTM >=", ToDate(ArgAt(args, 10)));
                AddFilter(sql, p, "a.ModifyDTM <=", ToDate(ArgAt(args, 11)));
            }
            sql.AppendLine();

            // Each size query ends with this text, so its FROM and ORDER BY follow the select list
            // appended just before it.
            const string sizeFrom = @"
FROM   EWS_Out_PickBillSize a
       INNER JOIN #pb p ON p.CompanyID = a.CompanyID AND p.PickBillNo = a.PickBillNo
       INNER JOIN EWS_Out_PickBillDetail b ON b.CompanyID = a.CompanyID AND b.PickBillNo = a.PickBillNo AND b.OrderOutNo = a.OrderOutNo
       LEFT JOIN EWS_Out_OrderMaster c ON c.OutBillID = b.OutBillID
       LEFT JOIN SD_Mat_Material m ON m.MaterialID = a.MaterialID
       LEFT JOIN SD_Mat_Size s ON s.SizeID = a.SizeID
       LEFT JOIN " + OneBarCode + @" ms ON ms.MaterialID = a.MaterialID AND ms.SizeID = a.SizeID
       LEFT JOIN Wms_Bas_Storer st ON st.CompanyID = a.CompanyID AND st.StorerID = a.PickStorerID
ORDER BY a.PickBillNo, b.SowingNo, st.StorerCode, m.MaterialCode, s.SizeName
";
            const string detailFrom = @"
FROM   EWS_Out_PickBillDetail b
       INNER JOIN #pb p ON p.CompanyID = b.CompanyID AND p.PickBillNo = b.PickBillNo
       LEFT JOIN EWS_Out_OrderMaster c ON c.OutBillID = b.OutBillID
       LEFT JOIN EWS_Out_OrderReceiverInfo r ON r.OutBillID = b.OutBillID
ORDER BY b.PickBillNo, b.SowingNo
";
            DataSet ds;
            if (mode == "1")
            {
                // Run once per bill kind with the kind put in {0}, this gives tables 0, 1 and 2
                // for hot, single and multi bills.
                const string bills = @"
SELECT '0' Flag, a.PickBillNo, a.WaveBillNo, a.BarCode, a.BillQty, a.Qty, CAST(a.PickBillType AS VARCHAR(10)) PickBillType, a.ModifyDTM, a.StockID, a.CompanyID
FROM   EWS_Out_PickBillMaster a
       INNER JOIN #pb p ON p.CompanyID = a.CompanyID AND p.PickBillNo = a.PickBillNo
WHERE  a.PickBillType = {0}
ORDER BY a.PickBillNo
";
                sql.AppendFormat(bills, PickTypeHot);
                sql.AppendFormat(bills, PickTypeSingle);
                sql.AppendFormat(bills, PickTypeMul);
                sql.Append(@"
SELECT a.PickBillNo, a.OrderOutNo, c.OrderBillNo, b.SowingNo, ms.BarCode, m.MaterialCode, m.MaterialName, s.SizeName, a.Qty,
       st.StorerCode PickStorerCode, a.PickStatus, b.OutBillID, a.StockID" + sizeFrom);
                sql.Append(@"
SELECT b.PickBillNo, b.OrderOutNo, c.OrderBillNo, b.SowingNo, b.OutBillID, c.WaybillCode, c.LogisticsCode, c.LogisticsName, c.ShopNick, c.PayTime,
       r.BuyerName, r.Mobile, r.DetailAddress, r.ZipCode, b.StockID, b.CompanyID" + detailFrom);
                // Table 5 lists every bill of the wave with ID 0; NumberRows then gives the IDs.
                sql.Append(@"
SELECT 0 ID, a.PickBillNo, a.WaveBillNo, a.BarCode, a.BillQty, a.Qty, CAST(a.PickBillType AS VARCHAR(10)) PickBillType, a.ModifyDTM, a.StockID, a.CompanyID
FROM   EWS_Out_PickBillMaster a
       INNER JOIN #pb p ON p.CompanyID = a.CompanyID AND p.PickBillNo = a.PickBillNo
ORDER BY a.PickBillType, a.PickBillNo
");
                // Tables 3 and 4 are the size lines and the order details, in the order appended.
                ds = Wordbook.ExecutQueryForDS(sql.ToString(), p.ToArray());
                NumberRows(ds.Tables[5]);
            }
            else
            {
                sql.Append(@"
SELECT a.PickBillNo, a.OrderOutNo, c.OrderBillNo, c.WaybillCode, m.MaterialCode, m.MaterialName, s.SizeName, a.Qty,
       st.StorerCode PickStorerCode, a.PickStatus, a.StockID" + sizeFrom);
                sql.Append(@"
SELECT b.PickBillNo, b.OrderOutNo, c.OrderBillNo, b.SowingNo, b.OutBillID, b.OutStatus, c.WaybillCode, c.LogisticsCode, c.LogisticsName,
       r.BuyerName, r.Mobile, r.DetailAddress, b.StockID, b.CompanyID" + detailFrom);
                // Flag first and PickBillNo at index 2: PickBillManage reads ItemArray[2].
                sql.Append(@"
SELECT '0' Flag, 0 ID, a.PickBillNo, a.WaveBillNo, a.ModifyDTM, a.BillQty, a.Qty, a.PickBeginTime, a.PickEndTime,
       e.PersonnelName, u.UserName, w.WaveBillStatus, CAST(a.PickBillType AS VARCHAR(10)) PickBillType,
       CAST(a.PickBillStatus AS VARCHAR(10)) PickBillStatus, a.StockID, a.CompanyID, a.BarCode
FROM   EWS_Out_PickBillMaster a
       INNER JOIN #pb p ON p.CompanyID = a.CompanyID AND p.PickBillNo = a.PickBillNo
       LEFT JOIN EWS_Out_WaveBillMaster w ON w.CompanyID = a.CompanyID AND w.WaveBillNo = a.WaveBillNo
       LEFT JOIN Bas_Personnel e ON e.PersonnelID = a.PickPersonnelID
       LEFT JOIN Sys_User u ON u.UserID = a.PickUserID
ORDER BY a.WaveBillNo DESC, a.PickBillNo
");
                ds = Wordbook.ExecutQueryForDS(sql.ToString(), p.ToArray());
                // In mode 2 the bill list is table 2, after size lines and details.
                NumberRows(ds.Tables[2]);
            }
            return ds;
        }

        private static void NumberRows(DataTable dt)
        {
            int i = 1;
            foreach (DataRow dr in dt.Rows)
            {
                // Example: three rows get IDs 1, 2 and 3 in result order.
                dr["ID"] = i++;
            }
            // AcceptChanges leaves the numbered rows unchanged in state, so the numbering is not
            // seen as an edit.
            dt.AcceptChanges();
        }
        #endregion

        #region 公共
        /// <summary>
        /// A ';'-joined list of the lookups, without empty entries.
        /// </summary>
        private static List<string> SplitList(string value)
        {
            // Example: "A; ;B" gives A and B; null or "" gives an empty list.
            return (value ?? "").Split(';').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
        }

        private static string PickText(DataRow dr, string column)
        {
            // A missing column and a database null both read as "", so optional parameters can be
            // left out of the row.
            if (!dr.Table.Columns.Contains(column) || dr[column] == DBNull.Value)
            {
                return "";
            }
            return dr[column].ToString().Trim();
        }

        private static int PickInt(DataRow dr, string column)
        {
            string s = PickText(dr, column);
            decimal d;
            // The text is read as a decimal and cut toward zero: "2.7" gives 2, and unreadable
            // text gives 0.
            return decimal.TryParse(s, out d) ? (int)d : 0;
        }

        private static DateTime? PickDate(DataRow dr, string column)
        {
            if (!dr.Table.Columns.Contains(column) || dr[column] == DBNull.Value)
            {
                return null;
            }
            // A typed date is used as is; other values are parsed from text, and unreadable text
            // gives null.
            if (dr[column] is DateTime)
            {
                return (DateTime)dr[column];
            }
            DateTime d;
            return DateTime.TryParse(dr[column].ToString(), out d) ? d : (DateTime?)null;
        }

        private static bool PickBool(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return false;
            }
            if (value is bool)
            {
                return (bool)value;
            }
            string s = value.ToString();
            // Only "1" and "true" in any case count as true; "0", "yes" or other text is false.
            return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
        }
        #endregion
    }
}
