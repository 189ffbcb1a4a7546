using System;
using System.Collections.Generic;
using MetroFramework.Controls;
using MetroFramework.Forms;
using AlveFen;

namespace SysaVik
{
    public interface IBasicMainDialog
    {
        // return handle of parent form
        MetroForm ParentForm { get; }

        /// <summary>
        /// The property named TableLayoutPanel has type CTable, not the Windows Forms
        /// TableLayoutPanel class.
        /// </summary>
        CTable TableLayoutPanel { get; }

        void PassEvent(object oSender, EventArgs oEventArgs);

        List<string> GetFileList(string sExtension);

        void SaveChanges();
    } // End of class IBasicMainDialog
}
