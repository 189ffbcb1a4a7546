using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace SysaVik
{
    /// <summary>
    /// Provides custom menuItems for control text input fields e.g. a TextBox.
    /// </summary>
    public class CTextBoxContextMenu : ContextMenu
    {
        /// <summary>
        /// Menu captions are fixed English strings. The shortcut keys are set separately on each
        /// item in CreateMenuItems.
        /// </summary>
        private const string c_sTextUndo = "Undo";
        private const string c_sTextCut = "Cut";
        private const string c_sTextCopy = "Copy";
        private const string c_sTextPaste = "Paste";
        private const string c_sTextDelete = "Delete";
        private const string c_sTextSelectAll = "Select All";

        // ContextMenu
        private ContextMenu m_oMainContextMenu;
        // MenuItems
        private MenuItem m_oUndoMenuItem;
        private MenuItem m_oCutMenuItem;
        private MenuItem m_oCopyMenuItem;
        private MenuItem m_oPasteMenuItem;
        private MenuItem m_oDeleteMenuItem;
        private MenuItem m_oSelectAllMenuItem;

        /// <summary>
        /// The only constructor of the Class <see cref="CTextBoxContextMenu"/>.
        /// </summary>
        public CTextBoxContextMenu()
        {
            // The items must exist before AddItemsToMainContextMenu adds them. Swapping these two
            // calls would add null entries.
            CreateMenuItems();
            AddItemsToMainContextMenu();
        }

        /// <summary>
        /// This function creates the menu items to be shown on the ContextMenu.<br></br>
        /// </summary>
        private void CreateMenuItems()
        {
            // Only captions, names and shortcuts are set here. No Click handlers are attached, so
            // a caller has to wire each item through its accessor.
            m_oUndoMenuItem = new MenuItem();
            m_oUndoMenuItem.Shortcut = Shortcut.CtrlZ;
            m_oUndoMenuItem.Name = "UndoMenuItem";
            m_oUndoMenuItem.Text = c_sTextUndo;

            m_oCutMenuItem = new MenuItem();
            m_oCutMenuItem.Shortcut = Shortcut.CtrlX;
            m_oCutMenuItem.Name = "CutMenuItem";
            m_oCutMenuItem.Text = c_sTextCut;

            m_oCopyMenuItem = new MenuItem();
            m_oCopyMenuItem.Shortcut = Shortcut.CtrlC;
            m_oCopyMenuItem.Name = "CopyMenuItem";
            m_oCopyMenuItem.Text = c_sTextCopy;

            m_oPasteMenuItem = new MenuItem();
            m_oPasteMenuItem.Shortcut = Shortcut.CtrlV;
            m_oPasteMenuItem.Name = "PasteMenuItem";
            m_oPasteMenuItem.Text = c_sTextPaste;

            m_oDeleteMenuItem = new MenuItem();
            // Delete uses Ctrl+Del rather than plain Del.
            m_oDeleteMenuItem.Shortcut = Shortcut.CtrlDel;
            m_oDeleteMenuItem.Name = "DeleteMenuItem";
            m_oDeleteMenuItem.Text = c_sTextDelete;

            m_oSelectAllMenuItem = new MenuItem();
            m_oSelectAllMenuItem.Shortcut = Shortcut.CtrlA;
            m_oSelectAllMenuItem.Name = "SelectAllMenuItem";
            m_oSelectAllMenuItem.Text = c_sTextSelectAll;
        }

        /// <summary>
        /// This function takes the created <see cref="MenuItem"/> and adds them to the <see cref="ContextMenu"/>.
        /// </summary>
        private void AddItemsToMainContextMenu()
        {
            // The items go into a separate ContextMenu held in a field, not into this instance's
            // own MenuItems. Only the menu returned by MainContextMenuTreeViewStrip shows them.
            m_oMainContextMenu = new ContextMenu();
            // The order of adding sets the top-to-bottom order shown: Undo, Cut, Copy, Paste,
            // Delete, Select All.
            m_oMainContextMenu.MenuItems.Add(m_oUndoMenuItem);
            m_oMainContextMenu.MenuItems.Add(m_oCutMenuItem);
            m_oMainContextMenu.MenuItems.Add(m_oCopyMenuItem);
            m_oMainContextMenu.MenuItems.Add(m_oPasteMenuItem);
            m_oMainContextMenu.MenuItems.Add(m_oDeleteMenuItem);
            m_oMainContextMenu.MenuItems.Add(m_oSelectAllMenuItem);
        }

        /// <summary>
        /// This Accessor returns the Main <see cref="ContextMenu"/>.
        /// </summary>
        /// <returns><see cref="ContextMenu"/></returns>
        public ContextMenu MainContextMenuTreeViewStrip
        {
            // This returns the same instance on every call. Changes made through the item
            // accessors therefore show up in this menu.
            get => m_oMainContextMenu;
        }

        /// <summary>
        /// This Accessor returns the <see cref="MenuItem"/> Undo.
        /// </summary>
        /// <returns></returns>
        public MenuItem UndoMenuItem
        {
            get => m_oUndoMenuItem;
        }

        /// <summary>
        /// This Accessor returns the <see cref="MenuItem"/> Cut, which is used to cut/copy the selected text from the <see cref="TextBoxBase"/>.
        /// </summary>
        /// <returns></returns>
        public MenuItem CutMenuItem
        {
            get => m_oCutMenuItem;
        }

        /// <summary>
        /// This Accessor returns the <see cref="MenuItem"/> Copy, which is used to copy the selected text from the <see cref="TextBoxBase"/>.
        /// </summary>
        /// <returns></returns>
        public MenuItem CopyMenuItem
        {
            get => m_oCopyMenuItem;
        }

        /// <summary>
        /// This Accessor returns the <see cref="MenuItem"/> Paste, which is used to paste content into the <see cref="TextBoxBase"/>.
        /// </summary>
        /// <returns></returns>
        public MenuItem PasteMenuItem
        {
            get => m_oPasteMenuItem;
        }

        /// <summary>
        /// This Accessor returns the <see cref="MenuItem"/> Delete, which is used to delets the selected text from the <see cref="TextBoxBase"/>.
        /// </summary>
        /// <returns></returns>
        public MenuItem DeleteMenuItem
        {
            get => m_oDeleteMenuItem;
        }

        /// <summary>
        /// This Accessor returns the <see cref="MenuItem"/> SelectAll, which is used to select the complete text from the <see cref="TextBoxBase"/>.
        /// </summary>
        /// <returns></returns>
        public MenuItem SelectAllMenuItem
        {
            get => m_oSelectAllMenuItem;
        }
    }
}
