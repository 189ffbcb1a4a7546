/*
 * Holds one table cell: a column index, a width and the control shown there, which stays null
 * until a control is assigned.
 */
using System.Windows.Forms;

namespace SysaVik
{
    /// <summary>
    /// Class for a TableCell
    /// </summary>
    public class CTableCell
    {
        /// <summary>
        /// Dictionary key under which CTablePanelGenerator stores the header row.
        /// </summary>
        public const string c_sHeaderCell = "Header";
        public CTableCell(int iColumn = 0, int iColumnWidth = 60)
		{
            Column = iColumn;
            ColumnWidth = iColumnWidth;
            GuiControl = null;
		}
        private int m_iColumn;
        public int Column
        {
            get { return m_iColumn; }
            set { m_iColumn = value; }
        }

        private int m_iColumnWidth;
        public int ColumnWidth
        {
            get { return m_iColumnWidth; }
            set { m_iColumnWidth = value; }
        }

        private Control m_GuiControl;
        public Control GuiControl
        {
            get { return m_GuiControl; }
            set { m_GuiControl = value; }
        }
    }
}
