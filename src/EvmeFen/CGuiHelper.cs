/*
 * Shows themed error, warning and information message boxes, and applies the theme colors to data
 * grids. Error boxes can end the process after the user closes them.
 */
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using System.Drawing;


namespace EvmeFen
{
    static class CGuiHelper
    {
        /// <summary>
        /// With bExit, the localized exit note is appended after a blank line; once the modal box
        /// closes, the process ends with exit code 1, so nothing after this call runs.
        /// </summary>
        public static void ShowErrorMessagebox(IWin32Window owner, string sText, bool bExit)
        {
            if (bExit)
            {
                sText += System.Environment.NewLine + System.Environment.NewLine + CLanguageString.Get(EvmeFen.Strings.Messagebox_Exit);
            }
            MetroMessageBox.Show(owner, sText, CLanguageString.Get(EvmeFen.Strings.Messagebox_Fatal), MessageBoxButtons.OK, MessageBoxIcon.Error);
            if (bExit)
            {
                System.Environment.Exit(1);
            }
        }

        public static void ShowWarningMessagebox(IWin32Window owner, string sText)
        {
            MetroMessageBox.Show(owner, sText, CLanguageString.Get(EvmeFen.Strings.Messagebox_Warning), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowInfoMessagebox(IWin32Window owner, string sText)
        {
            // The title is a fixed English word, unlike the localized titles of the other boxes.
            MetroMessageBox.Show(owner, sText, @"Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        /// <summary>
        /// Colors are set in layers and the last assignment wins: the theme background for all
        /// parts, then either the disabled or the enabled colors, then the invisible-grid override.
        /// Only members of grid change; the reference itself is never replaced.
        /// </summary>
        public static void SetDatagridColors(ref MetroGrid grid, bool bInvisibleGrid, bool bDisabled)
        {
            grid.BackgroundColor = MetroFramework.CustomTheme.Element_BackgroundColor;
            grid.ColumnHeadersDefaultCellStyle.BackColor = MetroFramework.CustomTheme.Element_BackgroundColor;
            grid.RowHeadersDefaultCellStyle.BackColor = MetroFramework.CustomTheme.Element_BackgroundColor;
            grid.RowsDefaultCellStyle.SelectionBackColor = MetroFramework.CustomTheme.Element_BackgroundColor;
            grid.DefaultCellStyle.BackColor = MetroFramework.CustomTheme.Element_BackgroundColor;

            if (bDisabled)
            {
                // The disabled state grays headers, text and lines but keeps the
                // background-colored selection, so selected rows don't stand out.
                grid.ColumnHeadersDefaultCellStyle.BackColor = MetroFramework.CustomTheme.Element_Color_Disabled;
                grid.RowHeadersDefaultCellStyle.BackColor = MetroFramework.CustomTheme.Element_Color_Disabled;
                grid.RowsDefaultCellStyle.SelectionForeColor = MetroFramework.CustomTheme.Element_Color_Disabled;
                grid.DefaultCellStyle.ForeColor = MetroFramework.CustomTheme.Element_Color_Disabled;
                grid.GridColor = MetroFramework.CustomTheme.Element_Color_Disabled;
            }
            else
            {
                grid.ColumnHeadersDefaultCellStyle.ForeColor = MetroFramework.CustomTheme.Element_BorderColor_Unselected;
                grid.RowHeadersDefaultCellStyle.ForeColor = MetroFramework.CustomTheme.Element_BorderColor_Unselected;
                grid.RowsDefaultCellStyle.SelectionForeColor = MetroFramework.CustomTheme.Element_BorderColor_Unselected;
                grid.DefaultCellStyle.ForeColor = MetroFramework.CustomTheme.Element_BorderColor_Unselected;
                grid.GridColor = MetroFramework.CustomTheme.Element_BackgroundColor;

                // In the enabled state, selected rows use the selected-border color as background
                // with control-colored text.
                grid.RowsDefaultCellStyle.SelectionBackColor = MetroFramework.CustomTheme.Element_BorderColor_Selected;
                grid.RowsDefaultCellStyle.SelectionForeColor = SystemColors.Control;
            }

            // Setting GridColor to the background hides the lines even in the disabled state, and
            // column resizing is turned off.
            if (bInvisibleGrid)
            {
                grid.GridColor = MetroFramework.CustomTheme.Element_BackgroundColor;
                grid.AllowUserToResizeColumns = false;
            }


        }
    }
}
