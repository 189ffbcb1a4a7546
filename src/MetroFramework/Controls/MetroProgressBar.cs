using System.Windows.Forms;

namespace MetroFramework.Controls
{
    /// <summary>
    /// A progress bar that carries the theme and colour style.
    /// </summary>
    public class MetroProgressBar : ProgressBar
    {
        public MetroThemeStyle Theme { get; set; }

        public new MetroColorStyle Style { get; set; } = MetroDefaults.Style;

        public ProgressBarStyle ProgressBarStyle
        {
            get { return base.Style; }
            set { base.Style = value; }
        }
    }
}
