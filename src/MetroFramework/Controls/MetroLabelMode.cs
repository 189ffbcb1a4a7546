/*
 * Label modes: Default is 0 and Selectable is 1.
 */
namespace MetroFramework.Controls
{
    public enum MetroLabelMode
    {
        Default,
        Selectable
    }
}
