/*
 * A MetroCheckBox whose constructor applies fixed defaults (selectable, 1-pixel margin, 120 by 23)
 * and the theme of the shared CGuiFramework style sheet, and whose GuiControlType is fixed by the
 * constructor argument.
 */
namespace SysaVik
{
    /// <summary>
    /// A themed check box of the library.
    /// </summary>
    public class CCheckBox : MetroFramework.Controls.MetroCheckBox, IBasicControl
    {
        private readonly EGuiControlTypes m_eControlType;

        public CCheckBox(EGuiControlTypes eControlType = EGuiControlTypes.CheckBox)
        {
            SetDefaultSettings();
            m_eControlType = eControlType;
        }

        public EGuiControlTypes GuiControlType
        {
            get { return m_eControlType; }
        }

        public void SetDefaultSettings()
        {
            this.UseSelectable = true;
            this.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.Size = new System.Drawing.Size(120, 23);
            LoadStyle();
        }

        public void SetSize(int iWidth, int iHeight)
        {
            this.Size = new System.Drawing.Size(iWidth, iHeight);
        }

        /// <summary>
        /// Takes the theme at call time, so a later change to the style sheet shows only after
        /// another call.
        /// </summary>
        public void LoadStyle()
        {
            this.Theme = CGuiFramework.GetStyleSheet.Theme;
        }
    }
}
