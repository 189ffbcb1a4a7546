namespace SysaVik
{
    /// <summary>
    /// Holds the one style sheet that every control and dialog of this library reads, so that what
    /// the settings dialog sets is seen everywhere.
    /// </summary>
    public static class CGuiFramework
    {
        private static readonly CStyleSheet s_oStyleSheet = new CStyleSheet();

        public static CStyleSheet GetStyleSheet
        {
            get { return s_oStyleSheet; }
        }
    }
}
