/*
 * Weight choices Light 0, Regular 1, Bold 2; Light is the default.
 */
namespace MetroFramework
{
    public enum MetroButtonWeight
    {
        Light,
        Regular,
        Bold
    }
}
