using System.Windows.Forms;

namespace SysaVik
{
    /// <summary>
    /// Class description of CLabel
    /// </summary>
    public class CLabel : MetroFramework.Controls.MetroLabel, IBasicControl
    {
        /// <summary>
        /// Variable m_eControlType
        /// Description: The selected control type of this object
        /// </summary>
        private EGuiControlTypes m_eControlType;

        /// <summary>
        /// Method name: CLabel
        /// Description: Constructor
        /// </summary>
        /// <param name="eControlType">The control type of this object</param>
        public CLabel(EGuiControlTypes eControlType = EGuiControlTypes.Label)
        {
            // The defaults must run first because they reset FontWeight to Regular. Running them
            // after the headline check would undo the bold weight.
            this.SetDefaultSettings();

            // Only LabelHeadline is bold. Every other control type keeps the regular weight.
            if (eControlType == EGuiControlTypes.LabelHeadLine)
            {
                this.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            }

            this.m_eControlType = eControlType;
        }

        /// <summary>
        /// Method name: SetDefaultSettings
        /// Description: Sets the default gui settings
        /// </summary>
        public void SetDefaultSettings()
        {
            this.AutoSize = true;
            this.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            // The theme is read once here. Call LoadStyle to follow a later theme change.
            this.Theme = CGuiFramework.GetStyleSheet.Theme;
            this.Margin = new Padding(1, 1, 1, 1);
            // This is the starting size only. With AutoSize on, the label may resize itself to fit
            // its text.
            this.Size = new System.Drawing.Size(60, 21);
        }

        /// <summary>
        /// Variable GuiControlType
        /// Description: The selected control type of this object
        /// </summary>
        public EGuiControlTypes GuiControlType
        {
            // There is no setter, so the control type stays fixed after construction.
            get
            {
                return this.m_eControlType;
            }
        }

        /// <summary>
        /// Method name: SetSize
        /// Description: Sets the gui height and width
        /// </summary>
        /// <param name="iWidth">The gui width</param>
        /// <param name="iHeight">The gui height</param>
        public void SetSize(int iWidth, int iHeight)
        {
            this.Size = new System.Drawing.Size(iWidth, iHeight);
        }

        /// <summary>
        /// Method name: LoadStyle
        /// Description: Apply the current style settings on this class
        /// </summary>
        public void LoadStyle()
        {
            this.Theme = CGuiFramework.GetStyleSheet.Theme;
        }
    }
}
