using System.Drawing;

namespace MetroFramework
{
    /// <summary>
    /// Public face of the colours in MetroDefaults: each setter writes the colour and rebuilds the
    /// colour table, so every control painted afterwards uses the new value.
    /// </summary>
    public static class CustomTheme
    {
        /// <summary>
        /// Getters read the MetroDefaults fields themselves, not the rebuilt table.
        /// </summary>
        public static Color Element_BackgroundColor
        {
            get { return MetroDefaults.OBTATO_COLOR_BACKGROUND; }
            // The rebuild comes after the write, so the table is built from the new value.
            set { MetroDefaults.OBTATO_COLOR_BACKGROUND = value; MetroDefaults.UpdateOBTATOColorArray(); }
        }

        public static Color Element_BorderColor_Selected
        {
            get { return MetroDefaults.OBTATO_COLOR_HIGHLIGHTED; }
            set { MetroDefaults.OBTATO_COLOR_HIGHLIGHTED = value; MetroDefaults.UpdateOBTATOColorArray(); }
        }

        public static Color Element_BorderColor_Unselected
        {
            get { return MetroDefaults.OBTATO_COLOR_NORMAL; }
            set { MetroDefaults.OBTATO_COLOR_NORMAL = value; MetroDefaults.UpdateOBTATOColorArray(); }
        }

        public static Color Element_Color_Disabled
        {
            get { return MetroDefaults.OBTATO_COLOR_DISABLED; }
            set { MetroDefaults.OBTATO_COLOR_DISABLED = value; MetroDefaults.UpdateOBTATOColorArray(); }
        }

        /// <summary>
        /// The four message-box colours are read each time MetroMessageBox shows a box, so a change
        /// applies to the next box shown.
        /// </summary>
        public static Color MessageBox_Error_BackColor
        {
            get { return MetroDefaults.OBTATO_COLOR_BACKGROUND_ERROR_MESSAGEBOX; }
            set { MetroDefaults.OBTATO_COLOR_BACKGROUND_ERROR_MESSAGEBOX = value; MetroDefaults.UpdateOBTATOColorArray(); }
        }

        public static Color MessageBox_Info_BackColor
        {
            get { return MetroDefaults.OBTATO_COLOR_BACKGROUND_INFO_MESSAGEBOX; }
            set { MetroDefaults.OBTATO_COLOR_BACKGROUND_INFO_MESSAGEBOX = value; MetroDefaults.UpdateOBTATOColorArray(); }
        }

        public static Color MessageBox_Success_BackColor
        {
            get { return MetroDefaults.OBTATO_COLOR_BACKGROUND_SUCCESS_MESSAGEBOX; }
            set { MetroDefaults.OBTATO_COLOR_BACKGROUND_SUCCESS_MESSAGEBOX = value; MetroDefaults.UpdateOBTATOColorArray(); }
        }

        public static Color MessageBox_Warning_BackColor
        {
            get { return MetroDefaults.OBTATO_COLOR_BACKGROUND_WARNING_MESSAGEBOX; }
            set { MetroDefaults.OBTATO_COLOR_BACKGROUND_WARNING_MESSAGEBOX = value; MetroDefaults.UpdateOBTATOColorArray(); }
        }
    }
}
