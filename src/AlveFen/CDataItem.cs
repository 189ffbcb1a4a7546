namespace AlveFen
{
    /// <summary>
    /// Holds a key/value pair together with its label, type and validation flags for one editable
    /// entry.
    /// </summary>
    public class CDataItem
    {
        // Supported item types
        private EItemTypes m_eItemType;

        // Key value pair
        private string m_sSpecifiedKey;

        private string m_sValue;

        // Validation rules
        private bool m_bMandatory;

        private bool m_bDuplicatesNotAllowed;
        private string m_sLabelText;

        /// <summary>
        /// Standard construcor. Do not set any field due the interitance handling.
        /// </summary>
        public CDataItem()
        {
        }

        /// <summary>
        /// Overload Construcor for complete set of properties
        /// </summary>
        /// <param name="sSpecifiedKey"></param>
        /// <param name="sValue"></param>
        /// <param name="bMandatory"></param>
        /// <param name="bDuplicatesNotAllowed"></param>
        /// <param name="sLabelText"></param>
        /// <param name="eItemType"></param>
        public CDataItem(string sSpecifiedKey, string sValue, string sLabelText, bool bMandatory = false, bool bDuplicatesNotAllowed = false, EItemTypes eItemType = EItemTypes.Text)
        {
            m_eItemType = eItemType;
            m_sSpecifiedKey = sSpecifiedKey;
            m_sValue = sValue;
            m_bMandatory = bMandatory;
            m_bDuplicatesNotAllowed = bDuplicatesNotAllowed;
            m_sLabelText = sLabelText;
        }

        /// <summary>
        /// Copy constructor - overwrite MemberwiseClone per each deriving class if needed
        /// </summary>
        /// <returns></returns>
        public CDataItem ShallowCopy()
        {
            // MemberwiseClone copies only the fields, so derived classes that hold reference-type
            // data share it with the copy unless they override this.
            return (CDataItem)this.MemberwiseClone();
        }

        #region ObjectData-Get/Set-Properties

        public EItemTypes ItemType
        {
            get { return m_eItemType; }
            set { m_eItemType = value; }
        }

        public string SpecifiedKey
        {
            get { return m_sSpecifiedKey; }
            set { m_sSpecifiedKey = value; }
        }

        public string ItemValue
        {
            get { return m_sValue; }
            set { m_sValue = value; }
        }

        public bool ItemMandatory
        {
            get { return m_bMandatory; }
            set { m_bMandatory = value; }
        }

        public bool DuplicatesNotAllowed
        {
            get { return m_bDuplicatesNotAllowed; }
            set { m_bDuplicatesNotAllowed = value; }
        }

        public string LabelText
        {
            get { return m_sLabelText; }
            set { m_sLabelText = value; }
        }

        #endregion ObjectData-Get/Set-Properties
    };
}
