using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Drawing;

namespace MetroFramework.Controls
{
    /// <summary>
    /// A checkbox in the theme's colours.
    /// </summary>
    public class MetroCheckBox : CheckBox
    {
        public MetroThemeStyle Theme { get; set; }

        public bool UseSelectable { get; set; }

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
    }
}
