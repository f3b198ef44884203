namespace CommonCls
{
    /// <summary>
    /// Extension methods for values and flags.
    /// </summary>
    public static class Extension
    {
        /// <summary>True when the value is neither null nor empty text.</summary>
        public static bool IsNotEmpty(this object value)
        {
            return !IsNullOrEmpty(value);
        }

        /// <summary>True when the value is null or its text is empty.</summary>
        public static bool IsNullOrEmpty(this object value)
        {
            return value == null || value.ToString().Length == 0;
        }

        /// <summary>1 for true, 0 for false (the value of a check column).</summary>
        public static int ToInt(this bool value)
        {
            return value ? 1 : 0;
        }
    }
}
