namespace SysaVik.Properties
{
    using System.Drawing;

    /// <summary>
    /// Typed access to the images of Properties/Resources.resx (blank placeholders).
    /// </summary>
    internal static class Resources
    {
        private static global::System.Resources.ResourceManager s_oResourceManager;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (s_oResourceManager == null)
                    s_oResourceManager = new global::System.Resources.ResourceManager("SysaVik.Properties.Resources", typeof(Resources).Assembly);
                return s_oResourceManager;
            }
        }

        internal static Bitmap Logo
        {
            get { return (Bitmap)ResourceManager.GetObject("Logo"); }
        }

        internal static Bitmap LogoInvert
        {
            get { return (Bitmap)ResourceManager.GetObject("LogoInvert"); }
        }

        internal static Bitmap Success
        {
            get { return (Bitmap)ResourceManager.GetObject("Success"); }
        }

        internal static Bitmap Cancel
        {
            get { return (Bitmap)ResourceManager.GetObject("Cancel"); }
        }

        internal static Bitmap OpenFolder
        {
            get { return (Bitmap)ResourceManager.GetObject("OpenFolder"); }
        }
    }
}
