using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Drawing;

namespace MetroFramework.Controls
{
    /// <summary>
    /// A button in the theme's colours; FontSize picks the text size.
    /// </summary>
    public class MetroButton : Button
    {
        private MetroButtonSize m_eFontSize;

        public MetroButton()
        {
            FlatStyle = FlatStyle.Flat;
            FontSize = MetroButtonSize.Small;
        }

        public MetroThemeStyle Theme { get; set; }

        public MetroColorStyle Style { get; set; } = MetroDefaults.Style;

        public bool UseCustomBackColor { get; set; }

        public bool UseSelectable { get; set; }

        public MetroButtonSize FontSize
        {
            get { return m_eFontSize; }
            set
            {
                m_eFontSize = value;
                Font = new Font("Segoe UI", value == MetroButtonSize.Small ? 11F : value == MetroButtonSize.Medium ? 13F : 16F, FontStyle.Bold, GraphicsUnit.Pixel);
            }
        }

        public override Color BackColor
        {
            get { return UseCustomBackColor ? base.BackColor : MetroPaint.BackColor.Form(Theme); }
            set { base.BackColor = value; }
        }

        public override Color ForeColor
        {
            get { return Enabled ? MetroPaint.ForeColor.Label.Normal(Theme) : CustomTheme.Element_Color_Disabled; }
            set { base.ForeColor = value; }
        }
    }
}
