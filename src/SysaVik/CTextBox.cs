using System;
using System.Windows.Forms;

namespace SysaVik
{
    /// <summary>
    /// Basic Class for a TextBox
    /// </summary>
    public class CTextBox : TextBox, IBasicControl
    {
        #region Private Members
        private EGuiControlTypes m_eControlType;
        private CTextBoxContextMenu m_oTextBoxContextMenu = null;
        #endregion

        #region Public Methods
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eControlType"></param>
        /// <param name="bReadOnly"></param>
        public CTextBox(EGuiControlTypes eControlType = EGuiControlTypes.TextBox, bool bReadOnly = false)
        {
            // Defaults run first because they call LoadStyle, which sets ForeColor. The disabled
            // colour below must come after it to override the theme colour.
            SetDefaultSettings();
            this.ReadOnly = bReadOnly;
            if(bReadOnly)
            {
                this.ForeColor = MetroFramework.CustomTheme.Element_Color_Disabled;
            }
            m_eControlType = eControlType;
            // Created last, once the control type is stored.
            CreateContextMenu();
        }

        /// <summary>
        /// Sets the default settings.
        /// </summary>
        public void SetDefaultSettings()
        {
            this.AutoSize = true;
            this.Lines = new string[] { };
            // Limits input to 32767 characters.
            this.MaxLength = Int16.MaxValue;
            // The null character disables password masking.
            this.PasswordChar = default(char);
            this.ScrollBars = System.Windows.Forms.ScrollBars.None;

            // Resets any selection so the box starts with the caret at position 0.
            this.SelectedText = "";
            this.SelectionLength = 0;
            this.SelectionStart = 0;

            this.Margin = new System.Windows.Forms.Padding(4, 2, 2, 2);
            this.Size = new System.Drawing.Size(800, 23);

            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // Uses the shared stylesheet at construction time.
            LoadStyle();
        }
        /// <summary>
        /// Gets the GuiControlType.
        /// </summary>
        public EGuiControlTypes GuiControlType
        {
            get
            {
                return m_eControlType;
            }
        }

        /// <summary>
        /// Sets the size of the control.
        /// </summary>
        /// <param name="iWidth"></param>
        /// <param name="iHeight"></param>
        public void SetSize(int iWidth, int iHeight)
        {
            this.Size = new System.Drawing.Size(iWidth, iHeight);
        }
        /// <summary>
        /// Loads the style of the Control.
        /// </summary>
        public void LoadStyle()
        {
            // The colours are read once per call. Existing boxes keep their colours after a theme
            // change until LoadStyle is called again.
            this.BackColor = MetroFramework.Drawing.MetroPaint.BackColor.Form(CGuiFramework.GetStyleSheet.Theme);
            this.ForeColor = MetroFramework.Drawing.MetroPaint.ForeColor.Label.Normal(CGuiFramework.GetStyleSheet.Theme);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Creates the ContextMenu for the Textbox.
        /// </summary>
        private void CreateContextMenu()
        {
            m_oTextBoxContextMenu = new CTextBoxContextMenu();
            // The menu is assigned to the control and also shown explicitly from the MouseDown
            // handler.
            this.ContextMenu = m_oTextBoxContextMenu.MainContextMenuTreeViewStrip;

            m_oTextBoxContextMenu.UndoMenuItem.Click += new EventHandler(UndoMenuItemClick);
            m_oTextBoxContextMenu.CutMenuItem.Click += new EventHandler(CutMenuItemClick);
            m_oTextBoxContextMenu.CopyMenuItem.Click += new EventHandler(CopyMenuItemClick);
            m_oTextBoxContextMenu.PasteMenuItem.Click += new EventHandler(PasteMenuItemClick);
            m_oTextBoxContextMenu.DeleteMenuItem.Click += new EventHandler(DeleteMenuItemClick);
            m_oTextBoxContextMenu.SelectAllMenuItem.Click += new EventHandler(SelectAllMenuItemClick);

            // Right clicks are handled here on mouse down rather than on mouse up.
            this.MouseDown += new MouseEventHandler(OnTextBoxMouseDown);
        }

        /// <summary>
        /// Eventhandler that handles the popup, if the right mouse button is pressed.
        /// </summary>
        /// <param name="oSender">OnTextBoxMouseDown Sender Object.</param>
        /// <param name="oEventArgs">OnTextBoxMouseDown EventArgs.</param>
        private void OnTextBoxMouseDown(object oSender, MouseEventArgs oEventArgs)
        {
            if (oEventArgs.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // The event coordinates are relative to this control, which matches the control
                // passed to Show.
                this.ContextMenu.Show(this, new System.Drawing.Point(oEventArgs.X, oEventArgs.Y));
            }
        }

        /// <summary>
        /// Handles the click event of the undo menu item.
        /// </summary>
        /// <param name="oSender">UndoMenuItemClick Sender Object.</param>
        /// <param name="oEventArgs">UndoMenuItemClick EventArgs.</param>
        private void UndoMenuItemClick(object oSender, EventArgs oEventArgs)
        {
            this.Undo();
        }

        /// <summary>
        /// Handles the click event of the Cut menu item.
        /// </summary>
        /// <param name="oSender">CutMenuItemClick Sender Object.</param>
        /// <param name="oEventArgs">CutMenuItemClick EventArgs.</param>
        private void CutMenuItemClick(object oSender, EventArgs oEventArgs)
        {
            this.Cut();
        }

        /// <summary>
        /// Handles the click event of the Copy menu item.
        /// </summary>
        /// <param name="oSender">CopyMenuItemClick Sender Object.</param>
        /// <param name="oEventArgs">CopyMenuItemClick EventArgs.</param>
        private void CopyMenuItemClick(object oSender, EventArgs oEventArgs)
        {
            this.Copy();
        }

        /// <summary>
        /// Handles the click event of the Paste menu item.
        /// </summary>
        /// <param name="oSender">PasteMenuItemClick Sender Object.</param>
        /// <param name="oEventArgs">PasteMenuItemClick EventArgs.</param>
        private void PasteMenuItemClick(object oSender, EventArgs oEventArgs)
        {
            this.Paste();
        }

        /// <summary>
        /// Handles the click event of the Delete menu item.
        /// </summary>
        /// <param name="oSender">DeleteMenuItemClick Sender Object.</param>
        /// <param name="oEventArgs">DeleteMenuItemClick EventArgs.</param>
        private void DeleteMenuItemClick(object oSender, EventArgs oEventArgs)
        {
            // A read-only box keeps its text, as with Cut and Paste.
            if (this.ReadOnly)
            {
                return;
            }
            int iStart = this.SelectionStart;
            int iLength = this.SelectionLength;
            // Remove with a zero length leaves the text unchanged. Assigning Text resets the
            // caret, so it is moved back to the start of the removed range.
            this.Text = this.Text.Remove(iStart, iLength);
            this.SelectionStart = iStart; // Move cursor to where the removed text started.
        }

        /// <summary>
        /// Handles the click event of the SelectAll menu item.
        /// </summary>
        /// <param name="oSender">SelectAllMenuItemClick Sender Object.</param>
        /// <param name="oEventArgs">SelectAllMenuItemClick EventArgs.</param>
        private void SelectAllMenuItemClick(object oSender, EventArgs oEventArgs)
        {
            this.SelectAll();
        }
        #endregion
    }
}
