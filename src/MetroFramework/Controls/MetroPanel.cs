using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Drawing;

namespace MetroFramework.Controls
{
    /// <summary>
    /// A panel painted with the theme's form colour unless UseCustomBackColor is set.
    /// </summary>
    public class MetroPanel : Panel
    {
        public MetroThemeStyle Theme { get; set; }

        public MetroColorStyle Style { get; set; } = MetroDefaults.Style;

        public bool UseCustomBackColor { get; set; }

        public bool UseStyleColors { get; set; }

        public bool HorizontalScrollbarBarColor { get; set; }

        public bool HorizontalScrollbarHighlightOnWheel { get; set; }

        public int HorizontalScrollbarSize { get; set; }

        public bool VerticalScrollbarBarColor { get; set; }

        public bool VerticalScrollbarHighlightOnWheel { get; set; }

        public int VerticalScrollbarSize { get; set; }

        public override Color BackColor
        {
            get { return UseCustomBackColor ? base.BackColor : MetroPaint.BackColor.Form(Theme); }
            set { base.BackColor = value; }
        }
    }
}
