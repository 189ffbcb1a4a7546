using System.Windows.Forms;

namespace MetroFramework.Controls
{
    /// <summary>
    /// A data grid; its cell colours are set by its callers.
    /// </summary>
    public class MetroGrid : DataGridView
    {
        public MetroThemeStyle Theme { get; set; }
    }
}
