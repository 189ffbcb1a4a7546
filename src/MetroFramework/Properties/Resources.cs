namespace MetroFramework.Properties
{
    /// <summary>
    /// Resources of MetroFramework.dll. The symbol font is a blank placeholder: no font data ships.
    /// </summary>
    internal static class Resources
    {
        internal static byte[] webdingsDefault
        {
            get { return new byte[0]; }
        }
    }
}
