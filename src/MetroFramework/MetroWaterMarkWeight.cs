/*
 * The usual three weights plus Italic, numbered 0 to 3.
 */
namespace MetroFramework
{
    public enum MetroWaterMarkWeight
    {
        Light,
        Regular,
        Bold,
        Italic
    }
}
