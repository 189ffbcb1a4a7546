namespace SysaVik
{
	/// <summary>
	/// Tag data attached to a GUI element.
	/// </summary>
	public class CTagData
	{
        public int iIdx { get; set; }
        public EActionsGuiElements ActionsGuiElement { get; set; }
        public string SpecifiedKey { get; set; }

        private bool m_bIsSaved;
        private bool m_bIsValidDataInputs;

        /// <summary>
        /// Default CTagData Constructor
        /// </summary>
        public CTagData()
        {
            // Assume no action happen.
            iIdx = -1;
            // A new tag starts with no action and iIdx at -1.
            ActionsGuiElement = EActionsGuiElements.NoneAction;
            SpecifiedKey = string.Empty;
            // A new tag counts as saved and valid until a caller clears these flags.
            m_bIsSaved = true;
            m_bIsValidDataInputs = true;
        }

        /// <summary>
        /// Gets or sets the SavedState
        /// </summary>
        public bool SavedState
        {
            get
            {
                return m_bIsSaved;
            }
            set
            {
                m_bIsSaved = value;
            }
        }
        /// <summary>
        /// Gets or sets the ValidState
        /// </summary>
        public bool ValidState
        {
            get
            {
                return m_bIsValidDataInputs;
            }
            set
            {
                m_bIsValidDataInputs = value;
            }
        }
    }
}
