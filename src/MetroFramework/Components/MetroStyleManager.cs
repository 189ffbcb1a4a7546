using System.ComponentModel;

namespace MetroFramework.Components
{
    /// <summary>
    /// Holds a theme and a colour style that forms and controls can share.
    /// </summary>
    public class MetroStyleManager : Component
    {
        public MetroThemeStyle Theme { get; set; }

        public MetroColorStyle Style { get; set; } = MetroDefaults.Style;
    }
}
