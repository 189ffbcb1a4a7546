/*
 * Four corners, numbered from TopLeft (0) through BottomRight (3).
 */
namespace MetroFramework.Forms
{
    public enum BackLocation
    {
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
