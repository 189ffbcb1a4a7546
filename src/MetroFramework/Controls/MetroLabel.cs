using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Drawing;

namespace MetroFramework.Controls
{
    /// <summary>
    /// A label in the theme's colours; FontSize and FontWeight pick its font.
    /// </summary>
    public class MetroLabel : Label
    {
        private MetroLabelSize m_eFontSize = MetroLabelSize.Medium;
        private MetroLabelWeight m_eFontWeight = MetroLabelWeight.Light;

        public MetroLabel()
        {
            UpdateFont();
        }

        public MetroThemeStyle Theme { get; set; }

        public MetroLabelSize FontSize
        {
            get { return m_eFontSize; }
            set { m_eFontSize = value; UpdateFont(); }
        }

        public MetroLabelWeight FontWeight
        {
            get { return m_eFontWeight; }
            set { m_eFontWeight = value; UpdateFont(); }
        }

        public override Color BackColor
        {
            get { return MetroPaint.BackColor.Form(Theme); }
            set { base.BackColor = value; }
        }

        public override Color ForeColor
        {
            get { return MetroPaint.ForeColor.Label.Normal(Theme); }
            set { base.ForeColor = value; }
        }

        private void UpdateFont()
        {
            float fSize = m_eFontSize == MetroLabelSize.Small ? 12F : m_eFontSize == MetroLabelSize.Medium ? 14F : 18F;
            Font = new Font("Segoe UI", fSize, m_eFontWeight == MetroLabelWeight.Bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
        }
    }
}
