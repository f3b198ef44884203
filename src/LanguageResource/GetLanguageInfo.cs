using System.Collections.Generic;
using System.Data;

namespace LanguageResource.EntityLibrary
{
    /// <summary>
    /// The texts of one resource instance (for example "Frm_EWMS" or "FrmPUB"), by key and language.
    /// They come from the seed rows of Sys_LanguageInfo (src/Database/language.sql), read with one
    /// query per instance on first use and kept for the life of the process.
    /// </summary>
    public class GetLanguageInfo
    {
        private static readonly Dictionary<string, GetLanguageInfo> instances = new Dictionary<string, GetLanguageInfo>();

        private readonly string instanceName;
        private readonly object loadLock = new object();
        /// <summary>Language code + "|" + key -> text; null until loaded.</summary>
        private Dictionary<string, string> texts;

        private GetLanguageInfo(string instanceName)
        {
            this.instanceName = instanceName;
        }

        /// <summary>
        /// Returns the one object of the named instance. The texts are read on the first lookup, so
        /// creating it needs no database.
        /// </summary>
        public static GetLanguageInfo CreateInstance(string instanceName)
        {
            lock (instances)
            {
                GetLanguageInfo info;
                if (!instances.TryGetValue(instanceName, out info))
                {
                    info = new GetLanguageInfo(instanceName);
                    instances.Add(instanceName, info);
                }
                return info;
            }
        }

        /// <summary>
        /// The text of the key in the current language (FacPUB.SysParam.LanguageCode); "" when there
        /// is none, so callers can fall back to the key.
        /// </summary>
        public string GetInfoDesc(string infoID)
        {
            return GetInfoDesc(infoID, FacPUB.SysParam.LanguageCode);
        }

        /// <summary>
        /// The text of the key in the given language; "" when there is none.
        /// </summary>
        public string GetInfoDesc(string infoID, string lanCode)
        {
            string text;
            if (Texts.TryGetValue(lanCode + "|" + infoID, out text))
            {
                return text;
            }
            return "";
        }

        /// <summary>
        /// Loads the instance's texts once. Print worker threads look texts up too, hence the lock.
        /// A failed load is not kept, so the next lookup tries again.
        /// </summary>
        private Dictionary<string, string> Texts
        {
            get
            {
                lock (loadLock)
                {
                    if (texts == null)
                    {
                        DataTable dt = FacPUB.Wordbook.ExecutQuery("SELECT LanguageCode, InfoID, InfoDesc FROM Sys_LanguageInfo WHERE InstanceName = @p0", instanceName);
                        Dictionary<string, string> loaded = new Dictionary<string, string>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            loaded[dr["LanguageCode"].ToString() + "|" + dr["InfoID"].ToString()] = dr["InfoDesc"].ToString();
                        }
                        texts = loaded;
                    }
                    return texts;
                }
            }
        }
    }
}
