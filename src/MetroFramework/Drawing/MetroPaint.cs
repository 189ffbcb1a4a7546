using System.Drawing;

namespace MetroFramework.Drawing
{
    /// <summary>
    /// Reads the colours that controls paint with from the theme's colour table.
    /// </summary>
    public static class MetroPaint
    {
        /// <summary>
        /// Nothing is cached here: every colour read asks ColorArrays again for the theme's table.
        /// </summary>
        private static MetroDefaults.ColorArray Table(MetroThemeStyle theme)
        {
            MetroDefaults.ColorArray colors;
            MetroDefaults.ColorArrays.GetColor(theme, out colors);
            return colors;
        }

        public static class BackColor
        {
            public static Color Form(MetroThemeStyle theme)
            {
                return Table(theme).BackColorForm;
            }
        }

        public static class ForeColor
        {
            public static class Label
            {
                public static Color Normal(MetroThemeStyle theme)
                {
                    return Table(theme).ForeColorLable;
                }
            }
        }
    }
}
