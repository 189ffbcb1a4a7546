// Example host of SysaVik: a window that opens the library's dialogs and shows a table, a tree
// view and a text box. It is the IBasicMainDialog that the select-icon dialog asks for files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlveFen;
using MetroFramework.Controls;
using MetroFramework.Forms;
using SysaVik;

namespace SysaVikExample
{
    /// <summary>
    /// A window that hosts the library's dialogs and serves as the IBasicMainDialog they ask for
    /// the table and file lists.
    /// </summary>
    public class HostWindow : MetroForm, IBasicMainDialog
    {
        /// <summary>
        /// Filled once in the constructor and handed out through TableLayoutPanel.
        /// </summary>
        private readonly CTable m_oTable = new CTable();
        /// <summary>
        /// The start folder of the file and folder dialogs, and the only folder that GetFileList
        /// searches.
        /// </summary>
        private readonly string m_sFolder;

        public HostWindow(string sFolder)
        {
            m_sFolder = sFolder;
            Text = "SysaVik example";
            Size = new System.Drawing.Size(900, 600);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 40 };
            AddButton(buttons, "Info", () => new CInfoDialog().ShowDialog(this));
            // Show gets the dialog together with a function that reads its result after OK; the
            // cast back to the concrete dialog type lives in that function.
            AddButton(buttons, "Select file", () => Show(new CSelectFileDialog("Select a file", "File:", "Any existing file", CConstants.c_sFilterAllFiles, false, m_sFolder), d => ((CSelectFileDialog)d).SelectedFile));
            AddButton(buttons, "Select folder", () => Show(new CSelectFolderDialog("Select a folder", "Folder:", "Any existing folder", m_sFolder), d => ((CSelectFolderDialog)d).SelectedPath));
            // The icon dialog gets this window as its IBasicMainDialog.
            AddButton(buttons, "Select icon", () => Show(new CSelectIconDialog(this), d => ((CSelectIconDialog)d).GetSelectedFile()));
            AddButton(buttons, "Settings", () => new CSettingsDialog().ShowDialog(this));

            CTreeView tree = new CTreeView { Dock = DockStyle.Right, Width = 250 };
            TreeNode root = new TreeNode("Project") { Tag = new CTagData { iIdx = 0 } };
            tree.Nodes.Add(root);
            tree.AddTreeNodeCollection(root, new List<string> { "PATH", "TEMP" }, EActionsGuiElements.ShowEnvironmentVariable, "Variables");
            tree.UpdateInvalidMark(root, false);
            tree.ExpandAll();

            CTextBox textBox = new CTextBox { Dock = DockStyle.Bottom, Text = "Right-click for the text box's menu" };

            CTablePanelGenerator generator = new CTablePanelGenerator();
            // Each key gets a label and an editor control. The same keys are used in
            // CreateTableCells below to fill in the values.
            generator.ListGuiControls = new Dictionary<string, List<Control>>
            {
                { "Name", new List<Control> { new CLabel(), new CTextBox(EGuiControlTypes.TextBoxComponentName) { Width = 300 } } },
                { "Enabled", new List<Control> { new CLabel(), new CCheckBox() } },
                { "System", new List<Control> { new CLabel(), new CComboBox { DataSource = new COperatingSystems().GetListOperatingSystems() } } },
            };
            // The header has to be built before the cells are created and before the data is moved
            // into m_oTable.
            generator.GenerateHeaderTablePanel(new List<CColumnStyle> { new CColumnStyle { Name = "Key", Width = 100 }, new CColumnStyle { Name = "Value", Width = 300 } });
            generator.CreateTableCells(new Dictionary<string, string> { { "Name", "Viewer" }, { "Enabled", "yes" }, { "System", "" } });
            m_oTable.Dock = DockStyle.Fill;
            m_oTable.AddToTable(generator.GetDataFromTable());

            // WinForms docks the last added control first, so the Top, Bottom and Right controls
            // take their space before the Fill table gets what is left.
            Controls.Add(m_oTable);
            Controls.Add(tree);
            Controls.Add(textBox);
            Controls.Add(buttons);
        }

        private static void AddButton(Control parent, string sText, Action onClick)
        {
            MetroButton button = new MetroButton { Text = sText, Width = 120, Height = 30 };
            // The closure runs the passed action on every click.
            button.Click += (sender, e) => onClick();
            parent.Controls.Add(button);
        }

        private void Show(Form dialog, Func<Form, string> selection)
        {
            // The selection is read and shown only when the dialog ends with OK.
            if (dialog.ShowDialog(this) == DialogResult.OK)
                MessageBox.Show(this, selection(dialog), "Selected");
        }

        /// <summary>
        /// Gives the window itself as the interface's form.
        /// </summary>
        public MetroForm ParentForm => this;

        public CTable TableLayoutPanel => m_oTable;

        /// <summary>
        /// Nothing here reacts to passed events; SaveChanges below is empty as well.
        /// </summary>
        public void PassEvent(object oSender, EventArgs oEventArgs)
        {
        }

        public List<string> GetFileList(string sExtension)
        {
            // Searches only the top level of m_sFolder and returns full paths. The match ignores
            // case, so ".ico" also finds "A.ICO".
            return Directory.GetFiles(m_sFolder).Where(f => f.EndsWith(sExtension, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        public void SaveChanges()
        {
        }

        /// <summary>
        /// WinForms dialogs and the clipboard need a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.Run(new HostWindow(args.Length > 0 ? args[0] : Environment.CurrentDirectory));
        }
    }
}
