/*
 * Looks up localized text through one shared resource object bound to the "Frm_EWMS" language set,
 * and keeps per-user options. Options are loaded from the server once, through the
 * "GetUserPreference" operation, into a static table keyed by company, the "EWMS" flag and user
 * ID, and are then looked up by key. Each successful save replaces that cached table with the
 * table the server returns, so later reads see the saved value without another load.
 */
using LanguageResource;

namespace FrmEWMS.Base
{
    public static class FrmEWMS_GetRes
    {
        public static string GetInfo(string infoID)
        {
            return objResource.GetInfo(infoID);
        }

        public static string GetInfo(string infoID, string lanCode)
        {
            return objResource.GetInfo(infoID, lanCode);
        }

        #region "资源文件"
        /// <summary>
        /// Created once, on first use of the class, and shared by both GetInfo overloads.
        /// </summary>
        private static FrmEWMSResourceInfo objResource = new FrmEWMSResourceInfo();
        #endregion
    }

    public class FrmEWMSResourceInfo
    {
        /// <summary>
        /// Lookup object for the "Frm_EWMS" set; every GetInfo call on this instance goes through
        /// it.
        /// </summary>
        LanguageResource.EntityLibrary.GetLanguageInfo gli = null;

        public FrmEWMSResourceInfo()
        {
            gli = LanguageResource.EntityLibrary.GetLanguageInfo.CreateInstance("Frm_EWMS");
        }

        public string GetInfo(string infoID)
        {
            string strResult = gli.GetInfoDesc(infoID);
            return strResult;
        }

        public string GetInfo(string infoID, string lanCode)
        {
            string strResult = gli.GetInfoDesc(infoID,lanCode);
            return strResult;
        }
    }
    #region 用户选项
    public static class UserPre
    {
        /// <summary>
        /// Cache of K/V rows. It stays null until the first read, and a failed load leaves it null
        /// so the next read tries again; SaveValue replaces it after each successful save.
        /// </summary>
        static System.Data.DataTable dtUserPreference;
        static string flag = "EWMS";
        /// <summary>
        /// Member names, not numbers, are the stored keys: ToString gives for example
        /// "IsSimpleBillNeedPrint", so renaming a member leaves its saved value unreachable.
        /// </summary>
        public enum Pre
        {
            /// <summary>出仓单是否自动带出单号</summary>
            IsGetWayCodeAuto = 0,
            /// <summary>简单单据是否需要打印</summary> 
            IsSimpleBillNeedPrint = 1,

        }

        private static System.Data.DataTable GetUserPreferenceTable()
        {
            // Arguments go in the order company, flag, user ID; the readers below expect the first
            // table to hold K and V columns.
            System.Data.DataSet ds = EWMSComm.LgcScanPublic.ExecEspecialOperate2("GetUserPreference", new string[] { FacPUB.SysParam.Company, flag, FacPUB.SysParam.UserID });
            if (EWMSComm.IsNull(ds))
            {
                return null;
            }
            else
            {
                return ds.Tables[0];
            }
        }

        /// <summary>
        /// 获取用户选项信息
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetString(Pre key)
        {
            string _key = key.ToString();
            if (EWMSComm.IsNull(dtUserPreference))
            {
                dtUserPreference = GetUserPreferenceTable();
            }
            if (EWMSComm.IsNull(dtUserPreference))
            {
                return "";
            }

            // The filter is built from the enum name, which holds no quotes, so the expression
            // stays well formed, e.g. " K = 'IsGetWayCodeAuto' ".
            System.Data.DataRow[] drs = dtUserPreference.Select(string.Format(" K = '{0}' ", _key));
            if (drs != null && drs.Length > 0)
            {
                return drs[0]["V"].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Only the exact text "1" counts as true; "0", "true" or "" give false. defaultValue is
        /// used only when the table cannot be loaded or has no row for the key, so a stored ""
        /// returns false even when defaultValue is true.
        /// </summary>
        public static bool GetBoolean(Pre key, bool defaultValue = false)
        {
            string _key = key.ToString();
            if (EWMSComm.IsNull(dtUserPreference))
            {
                dtUserPreference = GetUserPreferenceTable();
            }
            if (EWMSComm.IsNull(dtUserPreference))
            {
                return defaultValue;
            }

            System.Data.DataRow[] drs = dtUserPreference.Select(string.Format(" K = '{0}' ", _key));
            if (drs != null && drs.Length > 0)
            {
                if ("1" == drs[0]["V"].ToString())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return defaultValue;
            }
        }


        /// <summary>
        /// 保存用户选项信息
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool SaveValue(Pre key, bool value)
        {
            // Stores "1" or "0", the only forms that GetBoolean maps back to true and false.
            if (value)
            {
                return SaveValue(key, "1");
            }
            else
            {
                return SaveValue(key, "0");
            }
        }

        /// <summary>
        /// 保存用户选项信息
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool SaveValue(Pre key, string value)
        {
            string _key = key.ToString();
            // Key and value follow company, flag and user ID. On a null result the cache is left
            // as it was, so reads keep returning the older value.
            System.Data.DataSet ds = EWMSComm.LgcScanPublic.ExecEspecialOperate2("SaveUserPreference", new string[] { FacPUB.SysParam.Company, flag, FacPUB.SysParam.UserID, _key, value });
            if (EWMSComm.IsNull(ds))
            {
                return false;
            }
            else
            {
                dtUserPreference = ds.Tables[0];
                return true;
            }
        }
    }
    #endregion
}
