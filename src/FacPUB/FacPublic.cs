using System;
using System.Collections.Generic;

namespace FacPUB
{
    public static class FacPublic
    {
        /// <summary>
        /// Splits a field list such as "TemplateID;TemplateName" (';' or ',' between the names) into
        /// its names, without empty entries. A single name gives a list of one.
        /// </summary>
        public static IList<string> AnalyseString(string fieldList)
        {
            if (string.IsNullOrEmpty(fieldList))
            {
                return new List<string>();
            }
            return new List<string>(fieldList.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
