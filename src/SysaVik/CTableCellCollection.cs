using System.Collections.Generic;

namespace SysaVik
{
    /// <summary>
    /// Class CTableCellCollection
    /// </summary>
    public class CTableCellCollection
    {
        private List<CTableCell> m_List = null;

        /// <summary>
        /// Constructor of CTableCellCollection
        /// </summary>
        public CTableCellCollection()
        {
            m_List = new List<CTableCell>();
        }
        /// <summary>
        /// Constructor with CTableCell parameter
        /// </summary>
        /// <param name="oCell"></param>
        public CTableCellCollection(CTableCell oCell)
        {
            m_List = new List<CTableCell>();
            // The list was just created, so the count is 0 and nothing is cleared.
            Add(oCell, m_List.Count > 0);
        }
        /// <summary>
        /// Adds a cell to the collection
        /// </summary>
        /// <param name="oCell"></param>
        /// <param name="bClear"></param>
        /// <returns></returns>
        public List<CTableCell> Add(CTableCell oCell, bool bClear = false)
        {
            if(bClear)
            {
                m_List.Clear();
            }
            m_List.Add(oCell);
            // Returns the live list, not a copy. Changes made through it change the collection.
            return m_List;
        }
        /// <summary>
        /// Deletes all CTableCell
        /// </summary>
        public void ClearCellCollection()
        {
            m_List.Clear();
        }
        /// <summary>
        /// Returns the CTableCellCollection
        /// </summary>
        public List<CTableCell> CellCollection
        { 
            get {return m_List;}
            // The setter is empty, so assignments to CellCollection are ignored.
            private set{}
        }
    }
}
