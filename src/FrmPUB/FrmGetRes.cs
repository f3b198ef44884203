namespace FrmPUB
{
    /// <summary>
    /// The texts of FrmPUB's own language instance, in the current language.
    /// </summary>
    public static class FrmGetRes
    {
        private static readonly LanguageResource.EntityLibrary.GetLanguageInfo gli = LanguageResource.EntityLibrary.GetLanguageInfo.CreateInstance("FrmPUB");

        public static string GetInfo(string infoID)
        {
            return gli.GetInfoDesc(infoID);
        }
    }
}
