// Stand-in for the carrier's waybill API (what LgcWMS GetWayBillNoJD calls at SysParam.CarrierUrl):
// HTTP POST on loopback with {"OrderBillNo","LogisticsCode","ReceiverName","Mobile","Address"};
// answers 200 {"WaybillCode":"<new unique number>"} or 400 {"Message":..} when LogisticsCode is
// empty. Numbers are LogisticsCode + date + a counter kept in a small file, so they stay unique
// across restarts.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudPrint
{
    public class Carrier
    {
        readonly HttpListener listener = new HttpListener();
        readonly string counterFile;
        readonly object counterLock = new object();

        public Carrier(string url, string counterFile)
        {
            listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
            this.counterFile = counterFile;
        }

        public void Start()
        {
            listener.Start();
            Thread thread = new Thread(Listen);
            thread.IsBackground = true;
            thread.Start();
        }

        void Listen()
        {
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("carrier: " + ex.Message);
                }
            }
        }

        void Handle(HttpListenerContext context)
        {
            if (context.Request.HttpMethod != "POST")
            {
                Reply(context, 405, new JObject(new JProperty("Message", "只接受 POST")));
                return;
            }
            string body;
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            JObject order;
            try
            {
                order = JObject.Parse(body);
            }
            catch (JsonException ex)
            {
                Reply(context, 400, new JObject(new JProperty("Message", "请求不是JSON: " + ex.Message)));
                return;
            }
            string logisticsCode = (string)order["LogisticsCode"];
            if (string.IsNullOrWhiteSpace(logisticsCode))
            {
                Reply(context, 400, new JObject(new JProperty("Message", "订单[" + (string)order["OrderBillNo"] + "]没有快递公司编码(LogisticsCode)")));
                return;
            }
            string waybillCode = logisticsCode.Trim().ToUpperInvariant() + DateTime.Now.ToString("yyyyMMdd") + NextNumber().ToString("D6");
            Console.WriteLine("carrier: " + (string)order["OrderBillNo"] + " -> " + waybillCode);
            Reply(context, 200, new JObject(new JProperty("WaybillCode", waybillCode)));
        }

        long NextNumber()
        {
            lock (counterLock)
            {
                long last = File.Exists(counterFile) ? long.Parse(File.ReadAllText(counterFile).Trim()) : 0;
                last++;
                File.WriteAllText(counterFile, last.ToString());
                return last;
            }
        }

        static void Reply(HttpListenerContext context, int status, JObject answer)
        {
            byte[] bytes = new UTF8Encoding(false).GetBytes(answer.ToString(Formatting.None));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.OutputStream.Close();
        }
    }
}
