/*
 * Weight choices Light 0, Regular 1, Bold 2; Light is the default.
 */
namespace MetroFramework
{
    public enum MetroCheckBoxWeight
    {
        Light,
        Regular,
        Bold
    }
}
