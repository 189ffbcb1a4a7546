/*
 * Shadow kinds, numbered from None (0) through AeroShadow (4).
 */
namespace MetroFramework.Forms
{
    public enum MetroFormShadowType
    {
        None,
        Flat,
        DropShadow,
        SystemShadow,
        AeroShadow
    }
}
