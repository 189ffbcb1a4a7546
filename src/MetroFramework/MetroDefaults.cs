/*
 * Holds the colour table that the framework's controls read for each theme, built from a few
 * public base colours and private greys. The static constructor of ColorArrays makes one slot per
 * MetroThemeStyle name and fills slot 0 through SetOBTATOColorArray, which copies the current base
 * colours into a ColorArray struct. GetColor then hands callers a copy of the slot whose Style
 * matches. Because the table holds copies, a change to a base colour reaches controls only after
 * UpdateOBTATOColorArray rebuilds slot 0. The file also fixes the default style and theme and the
 * property category names.
 */
using System;
using System.Drawing;

namespace MetroFramework
{
    internal static class MetroDefaults
    {
        //kleurtjes
        public static Color OBTATO_COLOR_NORMAL = Color.FromArgb(235, 235, 235);
        /// <summary>
        /// The OBTATO_COLOR_* fields are mutable statics, not readonly, so other code may assign
        /// them; each value is read into the table only when SetOBTATOColorArray runs. FromArgb
        /// with three arguments gives a fully opaque colour.
        /// </summary>
        public static Color OBTATO_COLOR_HIGHLIGHTED = Color.FromArgb(51, 204, 255);
        public static Color OBTATO_COLOR_DISABLED = Color.FromArgb(25, 25, 50);

        /// <summary>
        /// OBTATO_COLOR_BACKGROUND backs the form, every button state and the normal progress bar,
        /// so one assignment followed by UpdateOBTATOColorArray recolours all of them.
        /// </summary>
        public static Color OBTATO_COLOR_BACKGROUND = Color.FromArgb(0, 102, 153);
        public static Color OBTATO_COLOR_BACKGROUND_INFO_MESSAGEBOX = Color.FromArgb(57, 179, 215);
        public static Color OBTATO_COLOR_BACKGROUND_SUCCESS_MESSAGEBOX = Color.FromArgb(71, 164, 71);
        public static Color OBTATO_COLOR_BACKGROUND_WARNING_MESSAGEBOX = Color.FromArgb(237, 156, 40);
        public static Color OBTATO_COLOR_BACKGROUND_ERROR_MESSAGEBOX = Color.FromArgb(210, 50, 45);


        /// <summary>
        /// Being const, these are fixed at compile time and can serve as attribute arguments or
        /// default parameter values, which the static colour fields above cannot.
        /// </summary>
        public const MetroColorStyle Style = MetroColorStyle.OBTATO;
        public const MetroThemeStyle Theme = MetroThemeStyle.OBTATO;

        /// <summary>
        /// Rebuilds slot 0 from the current OBTATO_COLOR_* values; call it after assigning any of
        /// them, since the table otherwise keeps the colours copied earlier. The first touch of
        /// ColorArrays runs its static constructor, so on that first call the entry is built twice,
        /// with the same result.
        /// </summary>
        public static void UpdateOBTATOColorArray() { ColorArrays.SetOBTATOColorArray(); }
        

        //kleuren
        private static Color Grey0 = Color.FromArgb(0, 0, 0);
        /// <summary>
        /// These greys are private, so they reach controls only through the table built in
        /// SetOBTATOColorArray.
        /// </summary>
        private static Color Grey17 = Color.FromArgb(17, 17, 17);
        private static Color Grey25 = Color.FromArgb(25, 25, 25);
        private static Color Grey34 = Color.FromArgb(34, 34, 34);
        private static Color Grey38 = Color.FromArgb(38, 38, 38);
        private static Color Grey51 = Color.FromArgb(51, 51, 51);
        private static Color Grey60 = Color.FromArgb(153, 153, 153);
        private static Color Grey68 = Color.FromArgb(68, 68, 68);
        private static Color Grey80 = Color.FromArgb(80, 80, 80);
        private static Color Grey85 = Color.FromArgb(85, 85, 85);
        private static Color Grey93 = Color.FromArgb(93, 93, 93);
        private static Color Grey102 = Color.FromArgb(102, 102, 102);
        private static Color Grey109 = Color.FromArgb(109, 109, 109);
        private static Color Grey128 = Color.FromArgb(128, 128, 128);
        private static Color Grey136 = Color.FromArgb(136, 136, 136);
        private static Color Grey153 = Color.FromArgb(153, 153, 153);
        private static Color Grey155 = Color.FromArgb(155, 155, 155);
        private static Color Grey170 = Color.FromArgb(170, 170, 170);
        private static Color Grey179 = Color.FromArgb(179, 179, 179);
        private static Color Grey204 = Color.FromArgb(204, 204, 204);
        private static Color Grey209 = Color.FromArgb(209, 209, 209);
        private static Color Grey221 = Color.FromArgb(221, 221, 221);
        private static Color Grey230 = Color.FromArgb(230, 230, 230);
        private static Color Grey234 = Color.FromArgb(234, 234, 234);
        private static Color Grey238 = Color.FromArgb(238, 238, 238);
        private static Color Grey255 = Color.FromArgb(255, 255, 255);

        /// <summary>
        /// The runtime runs the static constructor once, on first use of any member, so the array
        /// exists before GetColor or SetOBTATOColorArray touches it. As a nested class it can read
        /// the private greys of MetroDefaults.
        /// </summary>
        public static class ColorArrays
        {
            /// <summary>
            /// The field is public and writable, so other code can replace single entries or the
            /// whole array without going through GetColor or SetOBTATOColorArray.
            /// </summary>
            public static ColorArray[] m_ColorArrays;

            static ColorArrays()
            {
                // Sizing counts enum names, not values, so an enum with three names yields three
                // slots, of which only index 0 is filled here.
                m_ColorArrays = new ColorArray[Enum.GetNames(typeof(MetroThemeStyle)).Length];

                // Must follow the allocation, because SetOBTATOColorArray writes straight into
                // index 0 of this array.
                SetOBTATOColorArray(); 
            }

            /// <summary>
            /// Builds a fresh struct each time, so any field not assigned below keeps Color.Empty,
            /// and then overwrites slot 0 as a whole; repeated calls simply replace the entry.
            /// </summary>
            public static void SetOBTATOColorArray()
            {
                // Style is never assigned on this struct, so GetColor matches this entry only for
                // the MetroThemeStyle value whose underlying number is 0.
                ColorArray obtatoArray = new ColorArray();
                // The form border uses the private Grey25 rather than a base colour, so it cannot
                // be changed through the OBTATO_COLOR_* fields.
                obtatoArray.BorderColorForm = Grey25;

                // Pattern across controls: Normal takes OBTATO_COLOR_NORMAL, Hover the highlight
                // and Disabled OBTATO_COLOR_DISABLED; Press varies, highlighted for button borders
                // but normal for checkbox, combo box and progress bar borders.
                obtatoArray.BorderColorButtonNormal = OBTATO_COLOR_NORMAL;
                obtatoArray.BorderColorButtonHover = OBTATO_COLOR_HIGHLIGHTED;
                obtatoArray.BorderColorButtonPress = OBTATO_COLOR_HIGHLIGHTED;
                obtatoArray.BorderColorButtonDisabled = OBTATO_COLOR_DISABLED;

                obtatoArray.BorderColorCheckboxNormal = OBTATO_COLOR_NORMAL;
                obtatoArray.BorderColorCheckboxHover = OBTATO_COLOR_HIGHLIGHTED;
                obtatoArray.BorderColorCheckboxPress = OBTATO_COLOR_NORMAL;
                obtatoArray.BorderColorCheckboxDisabled = OBTATO_COLOR_DISABLED;

                obtatoArray.BorderColorComboBoxNormal = OBTATO_COLOR_NORMAL;
                obtatoArray.BorderColorComboBoxHover = OBTATO_COLOR_HIGHLIGHTED;
                obtatoArray.BorderColorComboBoxPress = OBTATO_COLOR_NORMAL;
                obtatoArray.BorderColorComboBoxDisabled = OBTATO_COLOR_DISABLED;

                obtatoArray.BorderColorProgressBarNormal = OBTATO_COLOR_NORMAL;
                obtatoArray.BorderColorProgressBarHover = OBTATO_COLOR_HIGHLIGHTED;
                obtatoArray.BorderColorProgressBarPress = OBTATO_COLOR_NORMAL;
                obtatoArray.BorderColorProgressBarDisabled = OBTATO_COLOR_DISABLED;
                
                // The form and all four button back colours are one value, so buttons keep the
                // same background in every state and show their state only through border and fore
                // colours.
                obtatoArray.BackColorForm = OBTATO_COLOR_BACKGROUND;

                obtatoArray.BackColorButtonNormal = OBTATO_COLOR_BACKGROUND;
                obtatoArray.BackColorButtonHover = OBTATO_COLOR_BACKGROUND;
                obtatoArray.BackColorButtonPress = OBTATO_COLOR_BACKGROUND;
                obtatoArray.BackColorButtonDisabled = OBTATO_COLOR_BACKGROUND;

                // Track bar and scroll bar parts use fixed greys for Normal and Press and the
                // shared highlight and disabled colours for the other states, so only Hover and
                // Disabled follow the base colours.
                obtatoArray.BackColorTrackBarThumbNormal = Grey153;
                obtatoArray.BackColorTrackBarThumbHover = OBTATO_COLOR_HIGHLIGHTED;
                obtatoArray.BackColorTrackBarThumbPress = Grey204;
                obtatoArray.BackColorTrackBarThumbDisabled = OBTATO_COLOR_DISABLED;

                obtatoArray.BackColorTrackBarBarNormal = Grey51;
                obtatoArray.BackColorTrackBarBarHover = OBTATO_COLOR_HIGHLIGHTED;
                obtatoArray.BackColorTrackBarBarPress = Grey51;
                obtatoArray.BackColorTrackBarBarDisabled = OBTATO_COLOR_DISABLED;

                obtatoArray.BackColorScrollBarThumbNormal = Grey51;
                obtatoArray.BackColorScrollBarThumbHover = OBTATO_COLOR_HIGHLIGHTED;
                obtatoArray.BackColorScrollBarThumbPress = Grey204;
                obtatoArray.BackColorScrollBarThumbDisabled = OBTATO_COLOR_DISABLED;

                obtatoArray.BackColorScrollBarBarNormal = Grey38;
                obtatoArray.BackColorScrollBarBarHover = OBTATO_COLOR_HIGHLIGHTED;
                obtatoArray.BackColorScrollBarBarPress = Grey38;
                obtatoArray.BackColorScrollBarBarDisabled = OBTATO_COLOR_DISABLED;

                // The normal progress bar back colour equals the form background, while Press uses
                // the fixed Grey38.
                obtatoArray.BackColorProgressBarNormal = OBTATO_COLOR_BACKGROUND;
                obtatoArray.BackColorProgressBarHover = OBTATO_COLOR_HIGHLIGHTED;
                obtatoArray.BackColorProgressBarPress = Grey38;
                obtatoArray.BackColorProgressBarDisabled = OBTATO_COLOR_DISABLED;

                obtatoArray.ForeColorButtonNormal = OBTATO_COLOR_NORMAL;
                obtatoArray.ForeColorButtonHover = OBTATO_COLOR_HIGHLIGHTED;
                obtatoArray.ForeColorButtonPress = OBTATO_COLOR_HIGHLIGHTED;
                obtatoArray.ForeColorButtonDisabled = OBTATO_COLOR_DISABLED;

                obtatoArray.ForeColorTitle = OBTATO_COLOR_NORMAL;

                // Tiles take white text from Grey255 for Normal and Press, independent of
                // OBTATO_COLOR_NORMAL.
                obtatoArray.ForeColorTileNormal = Grey255;
                obtatoArray.ForeColorTileHover = OBTATO_COLOR_HIGHLIGHTED;
                obtatoArray.ForeColorTilePress = Grey255;
                obtatoArray.ForeColorTileDisabled = OBTATO_COLOR_DISABLED;

                // Links use fixed greys, the lighter Grey170 at rest and the darker Grey93 when
                // pressed.
                obtatoArray.ForeColorLinkNormal = Grey170;
                obtatoArray.ForeColorLinkHover = OBTATO_COLOR_HIGHLIGHTED;
                obtatoArray.ForeColorLinkPress = Grey93;
                obtatoArray.ForeColorLinkDisabled = OBTATO_COLOR_DISABLED;

                obtatoArray.ForeColorLable = OBTATO_COLOR_NORMAL;
                obtatoArray.ForeColorLableDisabled = OBTATO_COLOR_DISABLED;

                obtatoArray.ForeColorCheckBoxNormal = OBTATO_COLOR_NORMAL;
                obtatoArray.ForeColorCheckBoxHover = OBTATO_COLOR_HIGHLIGHTED;
                obtatoArray.ForeColorCheckBoxPress = OBTATO_COLOR_HIGHLIGHTED;
                obtatoArray.ForeColorCheckBoxDisabled = OBTATO_COLOR_DISABLED;

                obtatoArray.ForeColorComboBoxNormal = OBTATO_COLOR_NORMAL;
                obtatoArray.ForeColorComboBoxHover = OBTATO_COLOR_HIGHLIGHTED;
                obtatoArray.ForeColorComboBoxPress = Grey153;
                obtatoArray.ForeColorComboBoxDisabled = OBTATO_COLOR_DISABLED;

                obtatoArray.ForeColorProgressBar = Grey170;
                obtatoArray.ForeColorProgressBarDisabled = OBTATO_COLOR_DISABLED;

                obtatoArray.ForeColorTabControl = Grey170;
                obtatoArray.ForeColorTabControlDisabled = OBTATO_COLOR_DISABLED;

                // Assigning a struct copies it, so later edits to obtatoArray would not reach
                // the stored entry.
                m_ColorArrays[0] = obtatoArray;
            }

            /// <summary>
            /// Scans the slots, and the first slot whose Style matches wins. If nothing matches,
            /// the result is an all-Empty ColorArray. Unfilled slots are default structs whose
            /// Style is the enum's zero value; they come after slot 0, so they never override it.
            /// The caller receives a copy, so changing it leaves the table as it is.
            /// </summary>
            public static void GetColor(MetroThemeStyle style, out ColorArray retColorArray)
            {
                // Starts from a default struct so the out parameter is assigned even when no slot
                // matches.
                retColorArray = new ColorArray();
                foreach (var item in m_ColorArrays)
                    if (item.Style == style)
                    {
                        retColorArray = item;
                        break;
                    }
            }
        }
        
        /// <summary>
        /// Value type with one Color per control part and state; a control receives the whole set
        /// at once through GetColor, and Style is the key that lookup compares.
        /// </summary>
        public struct ColorArray
        {
            public Color BorderColorForm;
            public Color BorderColorButtonNormal;
            public Color BorderColorButtonHover;
            public Color BorderColorButtonPress;
            public Color BorderColorButtonDisabled;
            public Color BorderColorCheckboxNormal;
            public Color BorderColorCheckboxHover;
            public Color BorderColorCheckboxPress;
            public Color BorderColorCheckboxDisabled;
            public Color BorderColorComboBoxNormal;
            public Color BorderColorComboBoxHover;
            public Color BorderColorComboBoxPress;
            public Color BorderColorComboBoxDisabled;
            public Color BorderColorProgressBarNormal;
            public Color BorderColorProgressBarHover;
            public Color BorderColorProgressBarPress;
            public Color BorderColorProgressBarDisabled;
            public Color BackColorForm;
            public Color BackColorButtonNormal;
            public Color BackColorButtonHover;
            public Color BackColorButtonPress;
            public Color BackColorButtonDisabled;
            public Color BackColorTrackBarThumbNormal;
            public Color BackColorTrackBarThumbHover;
            public Color BackColorTrackBarThumbPress;
            public Color BackColorTrackBarThumbDisabled;
            public Color BackColorTrackBarBarNormal;
            public Color BackColorTrackBarBarHover;
            public Color BackColorTrackBarBarPress;
            public Color BackColorTrackBarBarDisabled;
            public Color BackColorScrollBarThumbNormal;
            public Color BackColorScrollBarThumbHover;
            public Color BackColorScrollBarThumbPress;
            public Color BackColorScrollBarThumbDisabled;
            public Color BackColorScrollBarBarNormal;
            public Color BackColorScrollBarBarHover;
            public Color BackColorScrollBarBarPress;
            public Color BackColorScrollBarBarDisabled;
            public Color BackColorProgressBarNormal;
            public Color BackColorProgressBarHover;
            public Color BackColorProgressBarPress;
            public Color BackColorProgressBarDisabled;
            public Color ForeColorButtonNormal;
            public Color ForeColorButtonHover;
            public Color ForeColorButtonPress;
            public Color ForeColorButtonDisabled;
            public Color ForeColorTitle;
            public Color ForeColorTileNormal;
            public Color ForeColorTileHover;
            public Color ForeColorTilePress;
            public Color ForeColorTileDisabled;
            public Color ForeColorLinkNormal;
            public Color ForeColorLinkHover;
            public Color ForeColorLinkPress;
            public Color ForeColorLinkDisabled;
            public Color ForeColorLable;
            public Color ForeColorLableDisabled;
            public Color ForeColorCheckBoxNormal;
            public Color ForeColorCheckBoxHover;
            public Color ForeColorCheckBoxPress;
            public Color ForeColorCheckBoxDisabled;
            public Color ForeColorComboBoxNormal;
            public Color ForeColorComboBoxHover;
            public Color ForeColorComboBoxPress;
            public Color ForeColorComboBoxDisabled;
            public Color ForeColorProgressBar;
            public Color ForeColorProgressBarDisabled;
            public Color ForeColorTabControl;
            public Color ForeColorTabControlDisabled;
            /// <summary>
            /// Lookup key for GetColor; SetOBTATOColorArray leaves it at its default.
            /// </summary>
            public MetroThemeStyle Style;
        }

        /// <summary>
        /// Constant strings, so they can be passed as attribute arguments, which require
        /// compile-time constants.
        /// </summary>
        public static class PropertyCategory
        {
            public const string Appearance = "Metro Appearance";
            public const string Behaviour = "Metro Behaviour";
        }
        
    }
}
