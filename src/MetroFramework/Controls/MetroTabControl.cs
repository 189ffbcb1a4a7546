using System.Windows.Forms;

namespace MetroFramework.Controls
{
    /// <summary>
    /// A tab control that carries the theme.
    /// </summary>
    public class MetroTabControl : TabControl
    {
        public MetroThemeStyle Theme { get; set; }

        public bool UseSelectable { get; set; }
    }
}
