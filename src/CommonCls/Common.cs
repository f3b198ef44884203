using System;
using System.IO;

namespace CommonCls
{
    /// <summary>
    /// Small helpers for files and values.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// Makes the folder (and its parents) when it is missing. False when it can't be made.
        /// </summary>
        public static bool CreateDirectory(string path)
        {
            try
            {
                Directory.CreateDirectory(path);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The value as a decimal; 0 for null, DBNull or text that is not a number.
        /// </summary>
        public static decimal ToDecimal(object value)
        {
            decimal result;
            if (value == null || value == DBNull.Value) return 0;
            if (decimal.TryParse(value.ToString(), out result)) return result;
            return 0;
        }
    }
}
