/*
 * xUnit tests that drive the SysaVik dialogs and controls as real WinForms forms and controls. The
 * tests look up controls by name with TestSupport.Find, type into them, and click them, using
 * reflection for panels and handlers that are not public. A modal "Error" box raised by a click is
 * answered by a timer from TestSupport.AnswerForm. The settings test changes the style sheet held
 * by CGuiFramework and restores it afterwards. The table and tree tests build small structures and
 * then read them back through the same classes that built them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlveFen;
using MetroFramework.Controls;
using SysaVik;
using Xunit;

namespace Tests
{
    public class SysaVikTests
    {
        /// <summary> types sPath into the dialog's path box and presses its save panel; returns the error shown, if any </summary>
        private static string Save(Form dialog, string sPath)
        {
            // Stays null when no Error box opens during the click, so a null result means the path
            // was accepted.
            string sError = null;
            TestSupport.Find<MetroTextBox>(dialog, "metroTextBoxSourcepath").Text = sPath;
            // The timer ticks inside the Error box's modal loop, so it can read the box's first
            // Label and press its OK button. Disposing the timer at the end of the using block
            // stops it if no box ever appears.
            using (TestSupport.AnswerForm("Error", form => { sError = form.Controls.OfType<Label>().First().Text; TestSupport.Click(form, "OK"); }))
            {
                TestSupport.RaiseClick(TestSupport.Find<Control>(dialog, "metroPanelSave"));
            }
            return sError;
        }

        [Fact]
        public void SelectFileDialogAcceptsOnlyAnExistingFile()
        {
            // An empty file is enough, because the test only checks that the chosen file exists.
            string sFile = Path.Combine(TestSupport.NewFolder(), "setup.exe");
            File.WriteAllText(sFile, "");
            using (CSelectFileDialog dialog = new CSelectFileDialog("Select", "Target", "", CConstants.c_sFilterExeFiles, false))
            {
                dialog.Show();
                // Appending ".missing" gives a path that does not exist on disk.
                Assert.Equal("The selected file is not valid!", Save(dialog, sFile + ".missing"));
                // A rejected path must leave the dialog open so the user can try again.
                Assert.True(dialog.Visible);
                Assert.Null(Save(dialog, sFile));
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(sFile, dialog.SelectedFile);
            }
        }

        [Fact]
        public void SelectFolderDialogAcceptsOnlyAnExistingFolder()
        {
            // NewFolder creates the folder, so it exists when it is saved as the selected path.
            string sFolder = TestSupport.NewFolder();
            using (CSelectFolderDialog dialog = new CSelectFolderDialog("Select", "Target", "note"))
            {
                dialog.Show();
                Assert.Equal("The selected path is not valid!", Save(dialog, Path.Combine(sFolder, "missing")));
                Assert.True(dialog.Visible);
                Assert.Null(Save(dialog, sFolder));
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(sFolder, dialog.SelectedPath);
            }
        }

        [Fact]
        public void SettingsDialogChangesTheSharedStyleSheet()
        {
            // Counts SettingChanged events so the test can check how many of the two radio changes
            // raise one.
            int iChanges = 0;
            using (CSettingsDialog dialog = new CSettingsDialog())
            {
                dialog.SettingChanged += (sender, e) => iChanges++;
                dialog.Show();
                // Choosing the dark theme must leave the color style unchanged at OBTATO.
                TestSupport.Find<MetroRadioButton>(dialog, "metroRadioButtonDark").Checked = true;
                Assert.Equal(MetroFramework.MetroColorStyle.OBTATO, CGuiFramework.GetStyleSheet.ColorStyle);
                // The assertions that follow expect checking this radio button to set the color
                // style to Blue.
                TestSupport.Find<MetroRadioButton>(dialog, "metroRadioButtonOBTATO").Checked = true;
                try
                {
                    Assert.Equal(MetroFramework.MetroColorStyle.Blue, CGuiFramework.GetStyleSheet.ColorStyle);
                    Assert.Equal(MetroFramework.MetroColorStyle.Blue, dialog.Style);
                    // Exactly one of the two checks is expected to raise SettingChanged.
                    Assert.Equal(1, iChanges);
                }
                finally
                {
                    // The style sheet outlives this dialog, so the color is reset here even when
                    // an assertion fails.
                    CGuiFramework.GetStyleSheet.ColorStyle = MetroFramework.MetroColorStyle.OBTATO;
                }
            }
        }

        [Fact]
        public void InfoAndSettingsDialogsShowTheirCloseButton()
        {
            // Each dialog is disposed by the inner using before the next one is shown.
            foreach (Form dialog in new Form[] { new CInfoDialog(), new CSettingsDialog() })
                using (dialog)
                {
                    dialog.Show();
                    Control close = TestSupport.Find<Control>(dialog, "metroButtonClose");
                    // The failure message shows both rectangles so a misplaced button can be seen
                    // at once.
                    Assert.True(dialog.ClientRectangle.Contains(close.Bounds), dialog.Name + ": " + close.Bounds + " outside " + dialog.ClientRectangle);
                }
        }

        [Fact]
        public void TablePanelGeneratorBuildsRowsAndReadsCellsBack()
        {
            // This hidden control checks that invisible controls are left out of the table.
            CTextBox hidden = new CTextBox(EGuiControlTypes.TextBoxGUID) { Visible = false };
            CTablePanelGenerator generator = new CTablePanelGenerator();
            // Each key names a row, and its list gives that row's controls from left to right.
            generator.ListGuiControls = new Dictionary<string, List<Control>>
            {
                { "Name", new List<Control> { new CLabel(), new CTextBox(EGuiControlTypes.TextBoxComponentName) } },
                { "Guid", new List<Control> { new CLabel(), hidden, new CButton(EGuiControlTypes.ButtonGenerateGUID), new CCheckBox() } },
            };
            generator.GenerateHeaderTablePanel(new List<CColumnStyle> { new CColumnStyle { Name = "Key", Width = 80 }, new CColumnStyle { Name = "Value", Width = 300 } });
            // "Other" has no entry in ListGuiControls, so the key check below shows that it
            // creates no row.
            generator.CreateTableCells(new Dictionary<string, string> { { "Name", "Viewer" }, { "Guid", "yes" }, { "Other", "x" } });

            Dictionary<string, List<CTableCell>> table = generator.GetDataFromTable();
            // The header row comes first, then the rows in the order they were added.
            Assert.Equal(new[] { CTableCell.c_sHeaderCell, "Name", "Guid" }, table.Keys);
            Assert.Equal(300, table[CTableCell.c_sHeaderCell][1].GuiControl.Width);
            Assert.Equal("Guid", table["Guid"][0].GuiControl.Text);
            // The hidden control takes no cell, so the Guid row skips column 1.
            Assert.Equal(new[] { 0, 2, 3 }, table["Guid"].Select(c => c.Column));
            // The value "yes" ends up as a checked check box.
            Assert.True(((CCheckBox)table["Guid"][2].GuiControl).Checked);

            string sValue;
            generator.GetValueFromTableCellGuiControl(EGuiControlTypes.TextBoxComponentName, out sValue);
            Assert.Equal("Viewer", sValue);
            generator.UpdateTableCellGuiControl(EGuiControlTypes.ButtonGenerateGUID, "New GUID");
            // Index 1 is the button, because the hidden control left no cell.
            Assert.Equal("New GUID", table["Guid"][1].GuiControl.Text);

            CTable panel = new CTable();
            panel.AddToTable(table);
            // Worked count: 2 header cells, 2 Name cells and 3 Guid cells add up to 7 controls.
            Assert.Equal(7, panel.Controls.Count);

            // one row under the given key; a hidden control gets no cell
            generator.CreateHorizontalTableCells("Row", new Dictionary<string, CDataItem> { { "Name", new CDataItem("Name", "Viewer", "") }, { "Guid", new CDataItem("Guid", "yes", "") } });
            // Name takes columns 0 and 1, and Guid's label takes 2. The hidden control uses up 3,
            // so the button and check box take 4 and 5.
            Assert.Equal(new[] { 0, 1, 2, 4, 5 }, table["Row"].Select(c => c.Column));

            // a read-only box keeps its text when Delete is picked from its menu
            CTextBox readOnly = new CTextBox(EGuiControlTypes.TextBox, true) { Text = "fixed" };
            // Selecting all the text gives Delete a selection to act on.
            readOnly.SelectAll();
            readOnly.ContextMenu.MenuItems.Cast<MenuItem>().Single(m => m.Name == "DeleteMenuItem").PerformClick();
            Assert.Equal("fixed", readOnly.Text);
        }

        [Fact]
        public void TreeViewFindsNodesAndMarksUnsavedAndInvalidOnes()
        {
            CTreeView tree = new CTreeView();
            TreeNode root = new TreeNode("Project") { Tag = new CTagData { iIdx = 0 } };
            TreeNode group = new TreeNode("Variables") { Tag = new CTagData { iIdx = 1, ActionsGuiElement = EActionsGuiElements.SelectParentTreeNodeEnvironmentVariable } };
            root.Nodes.Add(group);
            tree.Nodes.Add(root);
            // The group is selected before the new node is added, and the new node is then found
            // by searching from root.
            tree.SelectedNode = group;
            tree.AddNewTreeNode("PATH", EActionsGuiElements.ShowEnvironmentVariable, 7, "PATH");

            TreeNode found = null;
            Assert.True(tree.GetTreeNodeByProperties(root, EActionsGuiElements.ShowEnvironmentVariable, "PATH", ref found));
            Assert.Equal("PATH", found.Text);
            // byId starts as root and is replaced through ref when a node carries the ID 7.
            TreeNode byId = root;
            Assert.True(tree.GetTreeNodeByTagDataID(7, ref byId));
            Assert.Same(found, byId);
            // A search that finds nothing returns false.
            Assert.False(tree.GetTreeNodeByProperties(root, EActionsGuiElements.ShowEnvironmentVariable, "TEMP", ref found));

            tree.UpdateUnSavedMarker(found, false);
            // A second call with the same state still leaves a single trailing asterisk.
            tree.UpdateUnSavedMarker(found, false);
            Assert.Equal("PATH*", found.Text);
            // The call returns false, and afterwards root and group carry the marker of their
            // unsaved child.
            Assert.False(tree.UpdateAllUnSavedMarker(root));
            Assert.Equal("Project*", root.Text);
            Assert.Equal("Variables*", group.Text);
            tree.RemoveUnSavedMarker(found);
            Assert.Equal("PATH", found.Text);
            // Removing the marker also sets SavedState to true in the node's tag.
            Assert.True(((CTagData)found.Tag).SavedState);
            tree.RemoveAllUnSavedMarker(root);
            Assert.Equal("Project", root.Text);

            tree.UpdateInvalidMark(found, false);
            // An invalid node gets " !" appended, and ValidState in its tag becomes false.
            Assert.Equal("PATH !", found.Text);
            Assert.False(((CTagData)found.Tag).ValidState);
            tree.UpdateInvalidMark(found, true);
            Assert.Equal("PATH", found.Text);

            // the node selected before is found below an ancestor with as many children as it has
            tree.SelectedNode = root;
            tree.SelectPreviousNode(new TreeNode("old", new[] { new TreeNode() }) { Tag = new CTagData { iIdx = 1, ActionsGuiElement = EActionsGuiElements.SelectParentTreeNodeEnvironmentVariable } });
            Assert.Same(group, tree.SelectedNode);

            // text dragged in from outside the tree is refused
            DragEventArgs drag = new DragEventArgs(new DataObject(DataFormats.Text, "outside"), 0, 0, 0, DragDropEffects.All, DragDropEffects.Move);
            // The handler is not public, so it is called through reflection with a null sender.
            typeof(CTreeView).GetMethod("OnTreeViewDragEnter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tree, new object[] { null, drag });
            Assert.Equal(DragDropEffects.None, drag.Effect);
        }
    }
}
