using MetroFramework;
using MetroFramework.Components;
using MetroFramework.Drawing;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SysaVik
{
    /// <summary>
    /// A simple wrapper class, which extend the functions of a .NET <see cref="TableLayoutPanel"/>. <br></br>
    /// The table is able to automatically insert the appropiate rows and columns i.e. GuiControls. <br></br>
    /// Use the included <see cref="CTableCell"/> class to construct a table.
    /// </summary>
    public class CTable : TableLayoutPanel, IBasicControl
    {
        private EGuiControlTypes m_eControlType;
        /// <summary>
        /// Maps the key "Header" to the column header cells. Every other key holds the cells of one
        /// row.
        /// </summary>
        private Dictionary<String, List<CTableCell>> m_oListDescriptor;

        /// <summary>
        /// A basic constructor, which takes an <see cref="EGuiControlTypes"/>.
        /// The set AccessibleName is used to identify the instances by specifing the corresponding <see cref="EActionsGuiElements"/>. <br></br>
        /// </summary>
        public CTable(EGuiControlTypes eControlType = EGuiControlTypes.TablePanel)
        {
            // Created before SetDefaultSettings, so LoadStyle never meets a null dictionary.
            m_oListDescriptor = new Dictionary<String, List<CTableCell>>();
            SetDefaultSettings();

            m_eControlType = eControlType;

            // a little bit hacky, but works. Controls with multiple controls tends to have unperfect drawing
            typeof(TableLayoutPanel).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(this, true, null);
        }

        /// <summary>
        /// This function sets default (initial) settings for the <see cref="CTable"/> and its components.<br></br>
        /// The <see cref="TableLayoutPanel.AccessibleName"/> is set as a identifier for the instance, which should be equal to corresponding <see cref="EActionsGuiElements"/>.
        /// </summary>
        public void SetDefaultSettings()
        {
            AccessibleName = "TableLayoutPanel";
            CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            // One empty column and one empty row are the starting layout. They are cleared by
            // ClearTable on the first AddToTable.
            ColumnCount = 1;
            ColumnStyles.Add(new ColumnStyle());
            Location = new System.Drawing.Point(0, 0);
            Margin = new System.Windows.Forms.Padding(0);
            Name = "TableLayoutPanel";
            RowCount = 1;
            RowStyles.Add(new RowStyle());
            Size = new System.Drawing.Size(886, 695);
        }
        
        /// <summary>
        /// This Accessor returns the current <see cref="IBasicControl"/> type.
        /// </summary>
        public EGuiControlTypes GuiControlType => m_eControlType;

        /// <summary>
        /// This method clears the table i.e. all containing controls, column and row styles and re-initializes the table with the new set attributes.
        /// </summary>
        /// <param name="oListDescriptor"></param>
        public void AddToTable(Dictionary<String, List<CTableCell>>oListDescriptor)
        {
            Int32 iCounter = 0;
            List<CTableCell> oListTableCell = new List<CTableCell>();
            // ClearTable hides the table, and it is shown again only at the end of this method.
            ClearTable();
            this.SuspendLayout();

            // save the current passed dictionary
            m_oListDescriptor = oListDescriptor;

            // The row index is the position of the key in the dictionary's enumeration, with
            // "Header" counted too. With "Header" first and then two rows, the rows go to 1 and 2
            // and RowCount becomes 4.
            foreach (KeyValuePair<String, List<CTableCell>> oDescriptor in oListDescriptor)
            {
                // Gets the List<CTableCell> by the passed Key <Header, Rows>
                oListDescriptor.TryGetValue(oDescriptor.Key, out oListTableCell);
                if (oDescriptor.Key == CTableCell.c_sHeaderCell)
                    AddColumns(oListTableCell);
                else
                    AddRows(oListTableCell, iCounter, oListDescriptor.Count);
                iCounter++;
            }

            this.ResumeLayout(false);
            this.PerformLayout();
            SetVisibleCore(true);
        }

        /// <summary>
        /// This function adds the <see cref="ColumnStyle"/>s and adds the controls from the list to the <see cref="TableLayoutPanel"/>.
        /// </summary>
        /// <param name="oListTableCell"></param>
        public void AddColumns(List<CTableCell> oListTableCell)
        {
            ColumnCount = oListTableCell.Count();
            for (int i = 0; i < oListTableCell.Count(); i++)
            {
                if (oListTableCell[i].GuiControl != null)
                {
                    // The control width is used as a percent weight. Widths of 100 and 300 give
                    // columns of 25% and 75%. Cells with a null control get no column style.
                    ColumnStyles.Add(new ColumnStyle(SizeType.Percent, oListTableCell[i].GuiControl.Size.Width));
                    // The header cells always go into row 0. CTableCell.Column picks the column.
                    Controls.Add(oListTableCell[i].GuiControl, oListTableCell[i].Column, 0);
                }
            }
        }

        /// <summary>
        /// This function adds the <see cref="RowStyle"/>s and adds the controls from the list to the <see cref="TableLayoutPanel"/>.
        /// </summary>
        /// <param name="oListTableCell"></param>
        /// <param name="iStartRowPos"></param>
        /// <param name="iRowCount"></param>
        public void AddRows(List<CTableCell> oListTableCell, int iStartRowPos, int iRowCount)
        {
            // This is set again for every row key, always to the same value.
            RowCount = iRowCount + 1;   // Header has already been added
            for (int i = 0; i < oListTableCell.Count(); i++)
            {
                if (oListTableCell[i].GuiControl != null)
                {
                    // One default RowStyle is added per non-null control, so a row with three
                    // cells adds three styles.
                    RowStyles.Add(new RowStyle());
                    Controls.Add(oListTableCell[i].GuiControl, oListTableCell[i].Column, iStartRowPos);
                }
            }
            
        }

        /// <summary>
        /// A function to clear the entire table i.e. control components and style attributes. <br></br>
        /// The table itself WILL NOT be deleted.
        /// </summary>
        public void ClearTable()
        {
            this.SuspendLayout();
            Controls.Clear();
            ColumnStyles.Clear();
            RowStyles.Clear();
            this.ResumeLayout(false);
            // The table stays hidden until AddToTable calls SetVisibleCore(true).
            SetVisibleCore(false);
            this.PerformLayout();
        }

        /// <summary>
        /// A simple function to set the size of the <see cref="CTable"/> via its width and height attributes.
        /// </summary>
        /// <param name="iWidth"></param>
        /// <param name="iHeight"></param>
        public void SetSize(int iWidth, int iHeight)
        {
            Size = new System.Drawing.Size(iWidth, iHeight);
        }

        /// <summary>
        /// This function takes the already added collection of <see cref="CTableCell"/>.<br></br>
        /// Each <see cref="CTableCell"/> can hold each <see cref="IBasicControl"/> element.<br></br>
        /// Each <see cref="IBasicControl"/> has its own <see cref="LoadStyle"/> which is called at, when this function is called.
        /// </summary>
        public void LoadStyle()
        {
            for (int i = 0; i < m_oListDescriptor.Count(); i++)
            {
                List<CTableCell> oTableCellList = new List<CTableCell>();
                m_oListDescriptor.TryGetValue(m_oListDescriptor.ElementAt(i).Key, out oTableCellList);
                // Cells whose control does not implement IBasicControl, or is null, are skipped by
                // the null-conditional call.
                for (int j = 0; j < oTableCellList.Count; j++)
                {
                    // Interface Pointer, which is usefull to select the needded instance
                    IBasicControl oGuiControlElement = oTableCellList[j].GuiControl as IBasicControl;
                    // call the specific function from one child instance
                    oGuiControlElement?.LoadStyle();
                }
            }
        }
    }
}
