namespace SysaVik
{
    public interface IBasicControl
    {
        // get control type
        EGuiControlTypes GuiControlType { get; }

        // set default value
        void SetDefaultSettings();

        // set control size in width and height
        void SetSize(int iWidth, int iHeight);

        /// <summary>
        /// This is named LoadStyle. IBasicDialog declares LoadStyles, and the two interfaces are
        /// unrelated.
        /// </summary>
        void LoadStyle();

    } // End of class IBasicControl
}
