namespace EvmeFen.Properties
{
    /// <summary>
    /// The program's settings: the Metro theme and colour style that every page and control uses.
    /// </summary>
    internal sealed class Settings
    {
        private static readonly Settings s_oDefault = new Settings();

        public static Settings Default
        {
            get { return s_oDefault; }
        }

        public MetroFramework.MetroThemeStyle MetroTheme { get; set; } = MetroFramework.MetroThemeStyle.OBTATO;

        public MetroFramework.MetroColorStyle MetroColorStyle { get; set; } = MetroFramework.MetroColorStyle.OBTATO;
    }
}
