namespace SysaVik
{
    /// <summary>
    /// This interface is internal, unlike the public IBasicControl and IBasicMainDialog.
    /// </summary>
    internal interface IBasicDialog
    {
        /// <summary>
        /// Loads styles such as color, background, and fonts to the form.
        /// </summary>
        void LoadStyles();
    }
}
