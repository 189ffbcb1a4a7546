namespace EvmeFen.Properties
{
    using System.Drawing;

    /// <summary>
    /// Typed access to the images and default colour values of Properties/Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static global::System.Resources.ResourceManager s_oResourceManager;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (s_oResourceManager == null)
                    s_oResourceManager = new global::System.Resources.ResourceManager("EvmeFen.Properties.Resources", typeof(Resources).Assembly);
                return s_oResourceManager;
            }
        }

        internal static Bitmap Forward
        {
            get { return (Bitmap)ResourceManager.GetObject("Forward"); }
        }

        internal static Bitmap Back
        {
            get { return (Bitmap)ResourceManager.GetObject("Back"); }
        }

        internal static Bitmap Expand
        {
            get { return (Bitmap)ResourceManager.GetObject("Expand"); }
        }

        internal static Bitmap Success
        {
            get { return (Bitmap)ResourceManager.GetObject("Success"); }
        }

        internal static Bitmap Failed
        {
            get { return (Bitmap)ResourceManager.GetObject("Failed"); }
        }

        internal static Bitmap RemoteStateWait
        {
            get { return (Bitmap)ResourceManager.GetObject("RemoteStateWait"); }
        }

        internal static Bitmap RemoteStateSkipped
        {
            get { return (Bitmap)ResourceManager.GetObject("RemoteStateSkipped"); }
        }

        internal static Bitmap RemoteStateDisconnected
        {
            get { return (Bitmap)ResourceManager.GetObject("RemoteStateDisconnected"); }
        }

        internal static Bitmap RemoteStateInstall
        {
            get { return (Bitmap)ResourceManager.GetObject("RemoteStateInstall"); }
        }

        internal static Bitmap RemoteStateUninstall
        {
            get { return (Bitmap)ResourceManager.GetObject("RemoteStateUninstall"); }
        }

        internal static Bitmap checkmark_32
        {
            get { return (Bitmap)ResourceManager.GetObject("checkmark_32"); }
        }

        internal static Bitmap close_32
        {
            get { return (Bitmap)ResourceManager.GetObject("close_32"); }
        }

        internal static Bitmap file_32
        {
            get { return (Bitmap)ResourceManager.GetObject("file_32"); }
        }

        internal static string BackgroundColor
        {
            get { return ResourceManager.GetString("BackgroundColor"); }
        }

        internal static string BorderColor_Selected
        {
            get { return ResourceManager.GetString("BorderColor_Selected"); }
        }

        internal static string BorderColor_Unselected
        {
            get { return ResourceManager.GetString("BorderColor_Unselected"); }
        }

        internal static string Color_Disabled
        {
            get { return ResourceManager.GetString("Color_Disabled"); }
        }

        internal static string Error_BackColor
        {
            get { return ResourceManager.GetString("Error_BackColor"); }
        }

        internal static string Info_BackColor
        {
            get { return ResourceManager.GetString("Info_BackColor"); }
        }

        internal static string Success_BackColor
        {
            get { return ResourceManager.GetString("Success_BackColor"); }
        }

        internal static string Warning_BackColor
        {
            get { return ResourceManager.GetString("Warning_BackColor"); }
        }
    }
}
