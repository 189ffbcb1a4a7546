/*
 * Size choices Small, Medium and Tall; Small is 0, the default.
 */
namespace MetroFramework
{
    public enum MetroLabelSize
    {
        Small,
        Medium,
        Tall
    }
}
