/*
 * Border styles; None is 0 and therefore the default value.
 */
namespace MetroFramework.Forms
{
    public enum MetroFormBorderStyle
    {
        None,
        FixedSingle
    }
}
