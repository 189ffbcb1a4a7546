/*
 * Builds a table as a dictionary from row key to a list of cells, each cell wrapping one GUI
 * control. The caller first sets ListGuiControls, which maps each key to the controls of its row;
 * GenerateHeaderTablePanel then clears the table and adds the header row, and the CreateTableCells
 * overloads or CreateHorizontalTableCells add data rows, filling each visible control with the
 * item's text or value. GetDataFromTable hands back the built table, and UpdateTableCellGuiControl
 * and GetValueFromTableCellGuiControl write and read control text by control type across every
 * row.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using AlveFen;

namespace SysaVik
{
    /// <summary>
    /// CTablePanelGenerator to create a Table structure.
    /// </summary>
    public class CTablePanelGenerator
    {
        #region Private members
        /// <summary>
        /// Set to 0 by the constructor and by ClearAll, and to 1 after a header row is added.
        /// </summary>
        private int m_iCurrentRow;
        /// <summary>
        /// Dictionary keys define the Rows and the lists define the Cells.
        /// </summary>
        private Dictionary<string, List<CTableCell>> m_cTableEntries = null;

        /// <summary>
        /// Maps a row key to the controls of that row; it stays null until ListGuiControls is set,
        /// and every CreateTableCells variant reads it, so it must be set first.
        /// </summary>
        private Dictionary<string, List<Control>> m_ListGuiControls = null;
        #endregion

        #region Public methods
        /// <summary>
        /// Constructor
        /// </summary>
        public CTablePanelGenerator()
        {
            m_cTableEntries = new Dictionary<string, List<CTableCell>>();
            m_iCurrentRow = 0;
        }

        /// <summary>
        /// Assigning a new map affects only rows built afterwards, since stored cells hold the
        /// controls themselves.
        /// </summary>
        public Dictionary<string, List<Control>> ListGuiControls
        {
            get
            {
                return m_ListGuiControls;
            }
            set
            {
                m_ListGuiControls = value;
            }
        }

        /// <summary>
        /// Each header cell is a CLabel with the column's name and width, placed at the column's
        /// index; the cell's own ColumnWidth stays at the default 60. For three column styles the
        /// row holds cells with Column 0, 1 and 2.
        /// </summary>
        public void GenerateHeaderTablePanel(List<CColumnStyle> listHeaderColumns)
        {
            List<CTableCell> listHeaderComponents = new List<CTableCell>();
            for (int iColumn = 0; iColumn < listHeaderColumns.Count; iColumn++)
            {
                CTableCell oCell = new CTableCell(iColumn, 60);
                CLabel oCellEntry = new CLabel(EGuiControlTypes.Label);
                oCellEntry.Text = listHeaderColumns[iColumn].Name;
                oCellEntry.Width = listHeaderColumns[iColumn].Width;
                oCell.GuiControl = oCellEntry;
                listHeaderComponents.Add(oCell);
            }
            // Clearing runs after the cells are built but before the header row is stored, so any
            // rows added earlier are dropped; data rows must be created after the header, not
            // before.
            ClearAll();
            m_cTableEntries.Add(CTableCell.c_sHeaderCell, listHeaderComponents);
            m_iCurrentRow++;
        }

        /// <summary>
        /// Each Add...Control method makes a visible control the cell's control and returns true;
        /// for a hidden control the cell is left without a control and false is returned.
        /// </summary>
        public bool AddCheckBoxControl(string sCheckStateValue, Control oGuiElement, ref CTableCell oTableCell)
        {
            bool bIsAdded = false;
            CCheckBox oCheckBox = oGuiElement as CCheckBox;
            if(oCheckBox.Visible)
            {
                oCheckBox.Checked = CBoolDictionary.ConvertStringToBoolean(sCheckStateValue);
                oTableCell.GuiControl = oCheckBox;
                bIsAdded = true;
            }
            return bIsAdded;
        }

        public bool AddTextBoxControl(string sText, Control oGuiElement, ref CTableCell oTableCell)
        {
            bool bIsAdded = false;
            CTextBox oTextBox = oGuiElement as CTextBox;
            if(oTextBox.Visible)
            {
                oTextBox.Text = sText;
                oTableCell.GuiControl = oTextBox;
                bIsAdded = true;
            }
            return bIsAdded;
        }

        public bool AddLabelControl(string sText, Control oGuiElement, ref CTableCell oTableCell)
        {
            bool bIsAdded = false;
            CLabel oTextBoxLabel = oGuiElement as CLabel;
            if(oTextBoxLabel.Visible)
            {
                // Text already on the label is kept; the passed text fills only an empty label.
                if (oTextBoxLabel.Text.Equals(string.Empty))
                {
                    oTextBoxLabel.Text = sText;
                }
                oTableCell.GuiControl = oTextBoxLabel;
                bIsAdded = true;
            }
            return bIsAdded;
        }

        public bool AddComboBoxControl(Control oGuiElement, ref CTableCell oTableCell)
        {
            bool bIsAdded = false;
            CComboBox oCombobox = oGuiElement as CComboBox;
            if(oCombobox.Visible)
            {
                oTableCell.GuiControl = oCombobox;
                bIsAdded = true;
            }
            return bIsAdded;
        }

        public bool AddButtonControl(Control oGuiElement, ref CTableCell oTableCell)
        {
            bool bIsAdded = false;
            CButton oButton = oGuiElement as CButton;
            if(oButton.Visible)
            {
                oTableCell.GuiControl = oButton;
                bIsAdded = true;
            }
            return bIsAdded;
        }

        /// <summary>
        /// Adds one row per entry whose key has controls in ListGuiControls, using the key as label
        /// text and the value for text boxes and check boxes; combo boxes and buttons are taken as
        /// they are. Keys without controls are skipped.
        /// </summary>
        public void CreateTableCells(Dictionary<string, string> oComponentEntries)
        {
            int iColumn = 0;
            bool bIsAdded = false;

            foreach (KeyValuePair<string, string> oKeyValuePair in oComponentEntries)
            {
                List<Control> aoGuiElements = new List<Control>();
                if (ListGuiControls.TryGetValue(oKeyValuePair.Key, out aoGuiElements))
                {
                    // Column numbers restart at 0 for each row.
                    iColumn = 0;

                    List<CTableCell> listAnalyzedCellElements = new List<CTableCell>();
                    for (int iListIndex = 0; iListIndex < aoGuiElements.Count; iListIndex++)
                    {
                        CTableCell oCell = new CTableCell(iColumn, 60);
                        bIsAdded = false;
                        if (aoGuiElements[iListIndex] is CLabel)
                        {
                            bIsAdded = AddLabelControl(oKeyValuePair.Key, aoGuiElements[iListIndex], ref oCell);
                        }
                        if (aoGuiElements[iListIndex] is CTextBox)
                        {
                            bIsAdded = AddTextBoxControl(oKeyValuePair.Value, aoGuiElements[iListIndex], ref oCell);
                        }
                        if (aoGuiElements[iListIndex] is CCheckBox)
                        {
                            bIsAdded = AddCheckBoxControl(oKeyValuePair.Value, aoGuiElements[iListIndex], ref oCell);
                        }
                        if (aoGuiElements[iListIndex] is CComboBox)
                        {
                            bIsAdded = AddComboBoxControl(aoGuiElements[iListIndex], ref oCell);
                        }
                        if (aoGuiElements[iListIndex] is CButton)
                        {
                            bIsAdded = AddButtonControl(aoGuiElements[iListIndex], ref oCell);
                        }

                        if (bIsAdded)
                        {
                            listAnalyzedCellElements.Add(oCell);
                        }
                        // The column advances for every control, including a hidden one that
                        // produced no cell, so cells keep their position. Example: a visible
                        // label, a hidden text box and a visible check box give cells with Column
                        // 0 and 2.
                        iColumn++;
                    }

                    // A row is stored only when at least one cell was made; Dictionary.Add throws
                    // ArgumentException if the key is already in the table, such as after an
                    // earlier call with the same key and no ClearAll in between.
                    if (listAnalyzedCellElements.Count > 0)
                    {
                        m_cTableEntries.Add(oKeyValuePair.Key, listAnalyzedCellElements);
                    }
                }
            }
        }

        /// <summary>
        /// Works like the string overload but takes the label text from LabelText and the text box
        /// and check box value from ItemValue of each CDataItem.
        /// </summary>
        public void CreateTableCells(Dictionary<string, CDataItem> oDataItems)
        {
            int iColumn = 0;
            bool bIsAdded = false;

            foreach (KeyValuePair<string, CDataItem> oKeyValuePair in oDataItems)
            {
                List<Control> aoGuiElements = new List<Control>();
                if (ListGuiControls.TryGetValue(oKeyValuePair.Key, out aoGuiElements))
                {
                    iColumn = 0;

                    List<CTableCell> listAnalyzedCellElements = new List<CTableCell>();
                    for (int iListIndex = 0; iListIndex < aoGuiElements.Count; iListIndex++)
                    {
                        CTableCell oCell = new CTableCell(iColumn, 60);
                        bIsAdded = false;
                        if (aoGuiElements[iListIndex] is CLabel)
                        {
                            bIsAdded = AddLabelControl(oKeyValuePair.Value.LabelText, aoGuiElements[iListIndex], ref oCell);
                        }
                        if (aoGuiElements[iListIndex] is CTextBox)
                        {
                            bIsAdded = AddTextBoxControl(oKeyValuePair.Value.ItemValue, aoGuiElements[iListIndex], ref oCell);
                        }
                        if (aoGuiElements[iListIndex] is CCheckBox)
                        {
                            bIsAdded = AddCheckBoxControl(oKeyValuePair.Value.ItemValue, aoGuiElements[iListIndex], ref oCell);
                        }
                        if (aoGuiElements[iListIndex] is CComboBox)
                        {
                            bIsAdded = AddComboBoxControl(aoGuiElements[iListIndex], ref oCell);
                        }
                        if (aoGuiElements[iListIndex] is CButton)
                        {
                            bIsAdded = AddButtonControl(aoGuiElements[iListIndex], ref oCell);
                        }

                        if (bIsAdded)
                        {
                            listAnalyzedCellElements.Add(oCell);
                        }
                        iColumn++;
                    }

                    if (listAnalyzedCellElements.Count > 0)
                    {
                        m_cTableEntries.Add(oKeyValuePair.Key, listAnalyzedCellElements);
                    }
                }
            }
        }

        /// <summary>
        /// Merges the controls of all items into one row stored under sKey; empty labels get the
        /// item's SpecifiedKey, while text boxes and check boxes get ItemValue.
        /// </summary>
        public void CreateHorizontalTableCells(string sKey, Dictionary<string, CDataItem> oDataItems)
        {
            // Not reset per item, so columns run on across items: an item with two controls takes
            // columns 0 and 1, and a following item with three takes 2, 3 and 4.
            int iColumn = 0;
            bool bIsAdded = false;

            List<CTableCell> listAnalyzedCellElements = new List<CTableCell>();

            foreach (KeyValuePair<string, CDataItem> oKeyValuePair in oDataItems)
            {
                List<Control> aoGuiElements = new List<Control>();
                bIsAdded = false;
                if (ListGuiControls.TryGetValue(oKeyValuePair.Key, out aoGuiElements))
                {
                    for (int iListIndex = 0; iListIndex < aoGuiElements.Count; iListIndex++)
                    {
                        CTableCell oCell = new CTableCell(iColumn, 60);
                        // The flag is cleared for every control, so a hidden control adds no cell
                        // even when it follows a visible one.
                        bIsAdded = false;
                        if (aoGuiElements[iListIndex] is CLabel)
                        {
                            bIsAdded |= AddLabelControl(oKeyValuePair.Value.SpecifiedKey, aoGuiElements[iListIndex], ref oCell);
                        }
                        if (aoGuiElements[iListIndex] is CTextBox)
                        {
                            bIsAdded |= AddTextBoxControl(oKeyValuePair.Value.ItemValue, aoGuiElements[iListIndex], ref oCell);
                        }
                        if (aoGuiElements[iListIndex] is CCheckBox)
                        {
                            bIsAdded |= AddCheckBoxControl(oKeyValuePair.Value.ItemValue, aoGuiElements[iListIndex], ref oCell);
                        }
                        if (aoGuiElements[iListIndex] is CComboBox)
                        {
                            bIsAdded |= AddComboBoxControl(aoGuiElements[iListIndex], ref oCell);
                        }
                        if (aoGuiElements[iListIndex] is CButton)
                        {
                            bIsAdded |= AddButtonControl(aoGuiElements[iListIndex], ref oCell);
                        }

                        // Adds the cell to the cell list of a row
                        if (bIsAdded)
                        {
                            listAnalyzedCellElements.Add(oCell);
                        }
                        iColumn++;
                    }
                }
            }

            // Adds the row to the table, under the given key.
            if (listAnalyzedCellElements.Count > 0)
            {
                // Throws ArgumentException if sKey is already a row key, including the header key
                // "Header".
                m_cTableEntries.Add(sKey, listAnalyzedCellElements);
            }
        }

        /// <summary>
        /// Returns the generator's own dictionary, so changes made by the caller change the table,
        /// and a later ClearAll empties what the caller holds.
        /// </summary>
        public Dictionary<string, List<CTableCell>> GetDataFromTable()
        {
            return m_cTableEntries;
        }

        /// <summary>
        /// Sets the text of every CTextBox and CButton in every row whose GuiControlType equals
        /// eGuiControlType; labels, check boxes and combo boxes are left alone.
        /// </summary>
        public void UpdateTableCellGuiControl(EGuiControlTypes eGuiControlType, string sValue)
        {
            foreach (KeyValuePair<string, List<CTableCell>> oRow in m_cTableEntries)
            {
                List<CTableCell> aoRowColumnElements = new List<CTableCell>();
                m_cTableEntries.TryGetValue(oRow.Key, out aoRowColumnElements);
                for (int iColumn = 0; iColumn < aoRowColumnElements.Count; iColumn++)
                {
                    // Check CTextBoxs
                    if (aoRowColumnElements[iColumn].GuiControl is CTextBox)
                    {
                        CTextBox oTextBox = aoRowColumnElements[iColumn].GuiControl as CTextBox;
                        if (oTextBox.GuiControlType == eGuiControlType)
                        {
                            oTextBox.Text = sValue;
                        }
                    }
                    // Check CButtons
                    if (aoRowColumnElements[iColumn].GuiControl is CButton)
                    {
                        CButton oButton = aoRowColumnElements[iColumn].GuiControl as CButton;
                        if (oButton.GuiControlType == eGuiControlType)
                        {
                            oButton.Text = sValue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empties all rows, the header included, and resets the row counter; ListGuiControls is
        /// kept.
        /// </summary>
        public void ClearAll()
        {
            m_cTableEntries.Clear();
            m_iCurrentRow = 0;
        }

        /// <summary>
        /// Searches only CTextBox cells; sValue stays empty when none matches, and when several
        /// match it ends with the text of the last one the loop reaches.
        /// </summary>
        public void GetValueFromTableCellGuiControl(EGuiControlTypes eGuiControlType, out string sValue)
        {
            sValue = string.Empty;
            foreach (KeyValuePair<string, List<CTableCell>> oRow in m_cTableEntries)
            {
                List<CTableCell> aoRowColumnElements = new List<CTableCell>();
                m_cTableEntries.TryGetValue(oRow.Key, out aoRowColumnElements);
                for (int iColumn = 0; iColumn < aoRowColumnElements.Count; iColumn++)
                {
                    // Check CTextBoxs
                    if (aoRowColumnElements[iColumn].GuiControl is CTextBox)
                    {
                        CTextBox oTextBox = aoRowColumnElements[iColumn].GuiControl as CTextBox;
                        if (oTextBox.GuiControlType == eGuiControlType)
                        {
                            sValue = oTextBox.Text;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
