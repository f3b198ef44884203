namespace FacPUB
{
    /// <summary>
    /// The session's settings: company, signed-in user and personnel, warehouse and paths.
    /// Program.Main fills them from App.config, in place of the larger program's sign-in.
    /// </summary>
    public static class SysParam
    {
        public static string Company = "";
        public static string UserID = "";
        public static string UserCode = "";
        public static string PersonnelID = "";
        public static string WmsPersonnelCode = "";
        public static string WmsPersonnelName = "";
        public static string WmsStockID = "";
        public static string WmsStockCode = "";
        public static string WmsStockName = "";
        /// <summary>Folder the program writes to (temporary templates, spool output).</summary>
        public static string WriteFilePath = "";
        /// <summary>The database file that Wordbook works on.</summary>
        public static string DatabaseFile = "";
        /// <summary>Language of the texts (LanguageResource).</summary>
        public static string LanguageCode = "zh-CN";
        /// <summary>Address of the carrier's waybill service.</summary>
        public static string CarrierUrl = "";
    }
}
