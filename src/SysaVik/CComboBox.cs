/*
 * A WinForms ComboBox, not a Metro control, given a pick-only flat look, a 200 by 23 default size,
 * and colours that MetroPaint derives from the shared style sheet's theme.
 */
using System.Windows.Forms;

namespace SysaVik
{
    /// <summary>
    /// A themed drop-down list of the library.
    /// </summary>
    public class CComboBox : ComboBox, IBasicControl
    {
        private readonly EGuiControlTypes m_eControlType;

        public CComboBox(EGuiControlTypes eControlType = EGuiControlTypes.ComboBox)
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
            // DropDownList lets the user pick listed items but not type text.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.FlatStyle = FlatStyle.Flat;
            this.Margin = new Padding(1, 1, 1, 1);
            this.Size = new System.Drawing.Size(200, 23);
            LoadStyle();
        }

        public void SetSize(int iWidth, int iHeight)
        {
            this.Size = new System.Drawing.Size(iWidth, iHeight);
        }

        public void LoadStyle()
        {
            // Colours are computed once here, so a theme change needs another LoadStyle call.
            this.BackColor = MetroFramework.Drawing.MetroPaint.BackColor.Form(CGuiFramework.GetStyleSheet.Theme);
            this.ForeColor = MetroFramework.Drawing.MetroPaint.ForeColor.Label.Normal(CGuiFramework.GetStyleSheet.Theme);
        }
    }
}
