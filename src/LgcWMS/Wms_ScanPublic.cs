using System;
using System.Data;
using FacPUB;

namespace LgcWMS
{
    /// <summary>
    /// Public scanning operations (FrmEWMS.Base.EWMSComm.LgcScanPublic): a user's saved options and
    /// an operator's print settings.
    /// </summary>
    public class Wms_ScanPublic
    {
        /// <summary>
        /// args: company, flag, userID. One table (K, V): the options that user saved under flag.
        /// </summary>
        public DataSet GetUserPreference(string[] args, DataSet input)
        {
            DataTable dt = Wordbook.ExecutQuery("SELECT K, V FROM Sys_UserPreference WHERE CompanyID = @p0 AND Flag = @p1 AND UserID = @p2 ORDER BY K",
                ArgAt(args, 0), ArgAt(args, 1), ArgAt(args, 2));
            DataSet ds = new DataSet();
            ds.Tables.Add(dt.DataSet == null ? dt : dt.Copy());
            return ds;
        }

        /// <summary>
        /// args: company, flag, userID, key, value. Stores key = value for that user and returns
        /// all the user's options of that flag, as GetUserPreference.
        /// </summary>
        public DataSet SaveUserPreference(string[] args, DataSet input)
        {
            Wordbook.ExecutSql(@"DELETE Sys_UserPreference WHERE CompanyID = @p0 AND Flag = @p1 AND UserID = @p2 AND K = @p3
INSERT INTO Sys_UserPreference (CompanyID, Flag, UserID, K, V) VALUES (@p0, @p1, @p2, @p3, @p4)",
                ArgAt(args, 0), ArgAt(args, 1), ArgAt(args, 2), ArgAt(args, 3), ArgAt(args, 4));
            return GetUserPreference(args, input);
        }

        /// <summary>
        /// args: company, nodeName, xml, personnelID. Keeps one print settings row (Type 1) per
        /// company and operator holding the xml. Returns "1", or "-1" when it could not be stored.
        /// </summary>
        public string FrmEWMS_PrintParamSet(string[] args)
        {
            try
            {
                Wordbook.ExecutSql(@"DELETE WMS_Set_Config WHERE CompanyID = @p0 AND Type = 1 AND Operator = @p3
INSERT INTO WMS_Set_Config (CompanyID, Type, Operator, TypeName, Condition, ModifyDTM) VALUES (@p0, 1, @p3, @p1, @p2, GETDATE())",
                    ArgAt(args, 0), ArgAt(args, 1), ArgAt(args, 2), ArgAt(args, 3));
                return "1";
            }
            catch (Exception)
            {
                return "-1";
            }
        }

        private static string ArgAt(string[] args, int i)
        {
            return args != null && args.Length > i && args[i] != null ? args[i] : "";
        }
    }
}
