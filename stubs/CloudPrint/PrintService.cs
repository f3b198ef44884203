// Stand-in for the local cloud print component (the carrier's print client that the screens reach
// on ws://127.0.0.1:13528). It takes the "print" request that OutBillCheck, OutBillCheck2 and
// OutBillNoManage send ({"cmd":"print","requestID":..,"task":{"taskID":..,"printer":..,
// "documents":[{"documentID":..,"contents":[..]}]}}), writes each document to a new file in the
// spool folder of the task's printer (the machine's default printer when none is named) and
// answers {"status":"success"}, or {"status":"failed","msg":..} when a document has no content.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace CloudPrint
{
    public class PrintService : WebSocketBehavior
    {
        static readonly object spoolLock = new object();

        protected override void OnMessage(MessageEventArgs e)
        {
            JObject request;
            try
            {
                request = JObject.Parse(e.Data);
            }
            catch (JsonException ex)
            {
                Send(Answer(null, "failed", "请求不是JSON: " + ex.Message));
                return;
            }
            if ((string)request["cmd"] != "print")
            {
                Send(Answer(request, "failed", "不支持的命令: " + (string)request["cmd"]));
                return;
            }
            JObject task = request["task"] as JObject;
            JArray documents = task == null ? null : task["documents"] as JArray;
            if (documents == null || documents.Count == 0)
            {
                Send(Answer(request, "failed", "打印任务没有面单"));
                return;
            }
            foreach (JToken document in documents)
            {
                if (!HasContent(document["contents"]))
                {
                    Send(Answer(request, "failed", "面单[" + (string)document["documentID"] + "]没有打印内容"));
                    return;
                }
            }

            string printer = (string)task["printer"];
            if (string.IsNullOrEmpty(printer))
            {
                printer = new System.Drawing.Printing.PrinterSettings().PrinterName;
            }
            if (string.IsNullOrEmpty(printer))
            {
                printer = "Default";
            }
            string folder = Path.Combine(Program.SpoolRoot, printer);
            lock (spoolLock)
            {
                Directory.CreateDirectory(folder);
                foreach (JToken document in documents)
                {
                    string documentID = (string)document["documentID"] ?? "";
                    string name = DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + Safe(documentID) + "_" + Guid.NewGuid().ToString("N") + ".txt";
                    StringBuilder sb = new StringBuilder();
                    sb.Append("Task: ").Append((string)task["taskID"]).Append('\n');
                    sb.Append("Printer: ").Append(printer).Append('\n');
                    sb.Append("Document: ").Append(documentID).Append('\n');
                    sb.Append(document["contents"].ToString(Formatting.Indented)).Append('\n');
                    File.WriteAllText(Path.Combine(folder, name), sb.ToString(), new UTF8Encoding(false));
                }
            }
            Send(Answer(request, "success", ""));
        }

        /// <summary>
        /// A document has content when its contents list holds at least one item that is not
        /// null or empty.
        /// </summary>
        static bool HasContent(JToken contents)
        {
            JArray list = contents as JArray;
            if (list == null)
            {
                return false;
            }
            foreach (JToken item in list)
            {
                bool empty = item.Type == JTokenType.Null
                    || (item.Type == JTokenType.String && (string)item == "")
                    || (item is JContainer && !item.HasValues);
                if (!empty)
                {
                    return true;
                }
            }
            return false;
        }

        static string Safe(string text)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                text = text.Replace(c, '_');
            }
            return text;
        }

        static string Answer(JObject request, string status, string msg)
        {
            Dictionary<string, object> answer = new Dictionary<string, object>();
            answer["cmd"] = request == null ? "print" : (string)request["cmd"];
            answer["requestID"] = request == null ? "" : (string)request["requestID"];
            answer["taskID"] = request == null || !(request["task"] is JObject) ? "" : (string)request["task"]["taskID"];
            answer["status"] = status;
            answer["msg"] = msg;
            return JsonConvert.SerializeObject(answer);
        }
    }
}
