namespace SysaVik
{
    /// <summary>
    /// CStyleSheet holds the theme and color style used by the GUI controls.
    /// </summary>
    public class CStyleSheet
    {
        #region Private members
        #endregion

        #region Public methods
        /// <summary>
        /// Primary constructor takes a MetroThemeStyle as parameter.
        /// </summary>
        /// <param name="eThemeStyle">MetroThemeStyle</param>
        public CStyleSheet(MetroFramework.MetroThemeStyle eThemeStyle = MetroFramework.MetroThemeStyle.OBTATO)
        {
            // The theme is the one given; ColorStyle stays at OBTATO. Other values only come
            // through the property setters.
            LoadStyleSheet(eThemeStyle);
        }
        /// <summary>
        /// Dummy constructor which should be used for future purposes.
        /// </summary>
        /// <param name="sByString"></param>
        public CStyleSheet(string sByString)
        {
            LoadStyleSheet(MetroFramework.MetroThemeStyle.OBTATO);
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Loads the given theme and the default color style.
        /// </summary>
        /// <param name="eThemeStyle">MetroThemeStyle</param>
        private void LoadStyleSheet(MetroFramework.MetroThemeStyle eThemeStyle)
        {
            m_eMetroTheme = eThemeStyle;
            m_eMetroColorStyle = MetroFramework.MetroColorStyle.OBTATO;
        }
        #endregion

        private MetroFramework.MetroThemeStyle m_eMetroTheme = MetroFramework.MetroThemeStyle.OBTATO;
        private MetroFramework.MetroColorStyle m_eMetroColorStyle = MetroFramework.MetroColorStyle.OBTATO;
        /// <summary>
        /// Public member to set the MetroThemeStyle
        /// </summary>
        /// <returns>MetroThemeStyle</returns>
        public MetroFramework.MetroThemeStyle Theme
        {
            // No validation. Any MetroThemeStyle is stored as given, and readers such as
            // CTextBox.LoadStyle take it at the moment they run.
            get { return m_eMetroTheme; }
            set { m_eMetroTheme = value; }
        }
        /// <summary>
        /// Public member to set the MetroColorStyle
        /// </summary>
        /// <returns>MetroColorStyle</returns>
        public MetroFramework.MetroColorStyle ColorStyle
        {
            // Written by the settings dialog together with Theme, and read back immediately after.
            get { return m_eMetroColorStyle ; }
            set { m_eMetroColorStyle = value; }
        }
    }
}
