namespace SysaVik
{
    enum EIconType
    {
        /// <summary>
        /// There is no modifier, so this enum is internal. ico is 0 and the default value.
        /// </summary>
        ico = 0,
        png,
        jpg,
        custom
    }
}
