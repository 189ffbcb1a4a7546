using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SysaVik
{
    /// <summary>
    /// Class description of CInfoDialog
    /// </summary>
    public partial class CInfoDialog : MetroFramework.Forms.MetroForm, IBasicDialog
    {
        /// <summary>
        /// Method name: CInfoDialog
        /// Description: Constructor
        /// </summary>
        public CInfoDialog()
        {
            // The color overwrite runs before InitializeComponent, so it is done before any
            // control of this dialog exists. The path is relative to the working directory.
            AlveFen.CCustomColorXMLParser oColorParser = new AlveFen.CCustomColorXMLParser();
            oColorParser.ParseCustomColorXml("..\\Tools\\CustomColors.xml");
            oColorParser.OverwriteMetroColorValues();
            this.InitializeComponent();
        }

        /// <summary>
        /// Method name: InfoDialog_Load
        /// Description: Event handler for loading this class
        /// </summary>
        /// <param name="oSender">Source of sender</param>
        /// <param name="oEventArgs">Contains the data of the parameters used to build this event on creating this dialog</param>
        private void InfoDialog_Load(object oSender, EventArgs oEventArgs)
        {
            this.LoadStyles();
        }

        /// <summary>
        /// Method name: metroButtonClose_Click
        /// Description: Event handler for clicking the close button
        /// </summary>
        /// <param name="oSender">Source of sender</param>
        /// <param name="oEventArgs">Contains the data of the parameters used to build this event on clicking this button</param>
        private void metroButtonClose_Click(object oSender, EventArgs oEventArgs)
        {
            // This button is also the AcceptButton and CancelButton, so Enter and Escape close the
            // dialog too.
            this.Close();
        }

        /// <summary>
        /// Method name: LoadStyles
        /// Description: Apply the current style settings on this class
        /// </summary>
        public void LoadStyles()
        {
            // The theme is applied first, and the logo is then picked from the same style sheet
            // theme.
            this.ChangeTheme(CGuiFramework.GetStyleSheet.Theme, CGuiFramework.GetStyleSheet.ColorStyle);

            switch (CGuiFramework.GetStyleSheet.Theme)
            {
                // Only the OBTATO theme keeps the plain logo, which the designer also sets.
                // Every other theme gets the inverted logo.
                case MetroFramework.MetroThemeStyle.OBTATO:
                    {
                        this.CompanyLogo.Image = SysaVik.Properties.Resources.Logo;
                    }
                    break;
                default:
                    {
                        this.CompanyLogo.Image = SysaVik.Properties.Resources.LogoInvert;
                    }
                    break;
            }          
        }
    }
}
