using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Drawing;
using MetroFramework.Interfaces;

namespace MetroFramework.Forms
{
    /// <summary>
    /// A form that paints its back colour from the theme's colour table.
    /// </summary>
    public class MetroForm : Form, IMetroForm
    {
        private bool m_bResizable = true;

        public MetroThemeStyle Theme { get; set; }

        public MetroColorStyle Style { get; set; } = MetroDefaults.Style;

        public MetroStyleManager StyleManager { get; set; }

        public bool DisplayHeader { get; set; } = true;

        public MetroFormTextAlign TextAlign { get; set; }

        public MetroFormShadowType ShadowType { get; set; }

        public bool Resizable
        {
            get { return m_bResizable; }
            set
            {
                m_bResizable = value;
                // Not resizable gives FixedSingle rather than None, so the title bar and border
                // stay.
                FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
            }
        }

        /// <summary>
        /// The getter always returns the theme's form colour; a set value only reaches
        /// base.BackColor.
        /// </summary>
        public override Color BackColor
        {
            get { return MetroPaint.BackColor.Form(Theme); }
            set { base.BackColor = value; }
        }

        public void ChangeTheme(MetroThemeStyle theme, MetroColorStyle style)
        {
            Theme = theme;
            Style = style;
            // Invalidate(true) repaints the child controls as well, so they paint with the new
            // theme.
            Invalidate(true);
        }
    }
}
