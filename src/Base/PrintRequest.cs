using System.Collections.Generic;

namespace FrmEWMS.Base
{
    /// <summary>
    /// The "print" request sent to the cloud print component over its WebSocket, serialised with
    /// Newtonsoft.Json under the member names:
    /// {"cmd":"print","requestID":..,"version":"v1.0","task":{"taskID":..,"printer":"","preview":false,
    /// "previewType":"pdf","documents":[{"documentID":..,"contents":[..]}]}}
    /// </summary>
    public class PrintRequest
    {
        public string cmd { get; set; }
        public string requestID { get; set; }
        public string version { get; set; }
        public Task task { get; set; }
    }

    /// <summary>One print task: the documents to print on one printer.</summary>
    public class Task
    {
        public string taskID { get; set; }
        /// <summary>The printer; "" (the screens never set it) means the component's default printer.</summary>
        public string printer { get; set; } = "";
        public bool preview { get; set; }
        public string previewType { get; set; }
        public List<Documents> documents { get; set; } = new List<Documents>();
    }

    /// <summary>One waybill: documentID is the waybill number, contents the carrier's print data.</summary>
    public class Documents
    {
        public string documentID { get; set; }
        public List<object> contents { get; set; } = new List<object>();
    }

    /// <summary>The component's answer: status "success", "failed" or "canceled", and msg.</summary>
    public class PrintResponse
    {
        public string status { get; set; }
        public string msg { get; set; }
    }

    /// <summary>The signed-in user a request is made for.</summary>
    public class UserInfo
    {
        public string CompanyID { get; set; }
        public string UserCode { get; set; }
    }
}
