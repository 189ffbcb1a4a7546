/*
 * Orientations: Horizontal is 0, and therefore the default, while Vertical is 1.
 */
namespace MetroFramework.Controls
{
    public enum MetroScrollOrientation
    {
        Horizontal,
        Vertical
    }
}
