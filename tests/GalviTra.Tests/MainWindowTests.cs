/*
 * Drives fresh GalviTra windows rather than the shared fixture, checking their start-up state and
 * the "Open" dialog. Each test creates and shows its own window inside Ui.Run and closes it in
 * finally, so a failed assertion leaves no window behind on the single UI thread. The dialog tests
 * feed BrowseLoadDialog through Ui.Drive: files and folders are picked in the file dialogs, rows
 * are removed or cleared, and Next or Cancel decides what reaches the main window's
 * sourceFileListData and tempPath.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Guifreaks.NavigationBar;
using Xunit;

namespace GalviTra.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartShowsSixBandsEachWithItsTreeAndAnEmptyItemList()
        {
            Ui.Run(() =>
            {
                var main = new GalviTra();
                main.Show();
                try
                {
                    var naviBar = (NaviBar)Ui.Get(main, "naviBar1");
                    // The bands are the tab pages of naviBar1, in this order.
                    Assert.Equal(new[] { "Mail", "Contacts", "Calendar", "Notes", "Tasks", "Journal" }, naviBar.TabPages.Cast<TabPage>().Select(b => b.Text));
                    string[] trees = { "treeViewMails", "treeViewContact", "treeViewCalendar", "treeViewNotes", "treeViewTask", "treeViewJournal" };
                    for (int i = 0; i < trees.Length; i++)
                    {
                        // Each band is selected before its tree is checked, so the tree's Parent
                        // is compared with the tab selected at that moment.
                        naviBar.SelectedIndex = i;
                        var tree = (TreeView)Ui.Get(main, trees[i]);
                        Assert.Same(naviBar.SelectedTab, tree.Parent);
                        Assert.True(tree.CheckBoxes);
                    }
                    // No file is loaded yet, so the item list is empty.
                    Assert.Equal(0, ((ObjectListView)Ui.Get(main, "fastObjectListView1")).GetItemCount());
                }
                finally
                {
                    main.Close();
                }
            });
        }

        [Fact]
        public void OpenAddsChosenFilesAndFolderOnceEach_AndNextHandsThemWithTheTempPathToTheMainWindow()
        {
            string folder = Ui.NewFolder();
            string tempRoot = Ui.NewFolder();
            string a = Path.Combine(folder, "a.pst"), b = Path.Combine(folder, "b.ost"), c = Path.Combine(folder, "c.nst");
            // Plain text under Outlook extensions. notes.txt and sub\d.pst test which files a
            // folder pick leaves out.
            foreach (string file in new[] { a, b, c, Path.Combine(folder, "notes.txt") })
            {
                File.WriteAllText(file, "not an Outlook file");
            }
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.WriteAllText(Path.Combine(folder, "sub", "d.pst"), "not an Outlook file");
            List<string> listed = null;
            string shownTempPath = null;
            string message;

            Ui.Run(() =>
            {
                var main = new GalviTra();
                main.Show();
                try
                {
                    // Twelve steps. a and b are picked together as quoted names, then a again,
                    // then the whole folder. The list is then a, b, c: a and b are not added
                    // twice, and notes.txt and sub\d.pst are skipped. Row 1 (b) is removed with
                    // button5, a temp root is chosen, Next is pressed, and the two message boxes
                    // that follow are closed.
                    int done = Ui.Drive(() => Ui.Call(main, "toolStripButtonOpen_Click", null, EventArgs.Empty),
                        f => f is BrowseLoadDialog && f.Text == "Browse Outlook PST File" && Ui.Click(f, "button7"),
                        f => Ui.ChooseFiles(f, "\"" + a + "\" \"" + b + "\""),
                        f => f is BrowseLoadDialog && Ui.Click(f, "button7"),
                        f => Ui.ChooseFiles(f, a),
                        f => f is BrowseLoadDialog && Ui.Click(f, "button6"),
                        f => Ui.ChooseFolder(f, folder),
                        f =>
                        {
                            if (!(f is BrowseLoadDialog))
                            {
                                return false;
                            }
                            ((ObjectListView)Ui.Get(f, "objectListView1")).SelectedIndices.Add(1);
                            return Ui.Click(f, "button5");
                        },
                        f => f is BrowseLoadDialog && Ui.Click(f, "buttonBrowseTempPath"),
                        f => Ui.ChooseFolder(f, tempRoot),
                        f =>
                        {
                            if (!(f is BrowseLoadDialog))
                            {
                                return false;
                            }
                            var list = (ObjectListView)Ui.Get(f, "objectListView1");
                            // Each row is read as its first two cells: the full path and the file
                            // name without extension.
                            listed = Enumerable.Range(0, list.GetItemCount()).Select(i => list.Items[i].SubItems[0].Text + "|" + list.Items[i].SubItems[1].Text).ToList();
                            shownTempPath = ((TextBox)Ui.Get(f, "textBox3")).Text;
                            return Ui.Click(f, "buttonScanning");
                        },
                        f => Ui.CloseMessage(f, out message),
                        f => Ui.CloseMessage(f, out message));
                    Assert.Equal(12, done);
                    Assert.Equal(new[] { a + "|a", c + "|c" }, listed);
                    // The dialog appends vtemp to the chosen folder and creates that folder.
                    Assert.Equal(Path.Combine(tempRoot, "vtemp"), shownTempPath);
                    Assert.True(Directory.Exists(shownTempPath));
                    // Only the rows left in the dialog reach the main window, in the same order,
                    // and the shown temp path becomes its tempPath.
                    Assert.Equal(new[] { a, c }, ((List<sourceFileList>)Ui.Get(main, "sourceFileListData")).Select(s => s.FilePath));
                    Assert.Equal(shownTempPath, Ui.Get(main, "tempPath"));
                }
                finally
                {
                    main.Close();
                }
            });
        }

        [Fact]
        public void NextWithAnEmptyListAsksForAFileAndStays_ClearAllEmptiesIt_AndCancelLoadsNothing()
        {
            string folder = Ui.NewFolder();
            string a = Path.Combine(folder, "a.pst");
            File.WriteAllText(a, "not an Outlook file");
            string message = null;
            int rowsAfterClear = -1;

            Ui.Run(() =>
            {
                var main = new GalviTra();
                main.Show();
                try
                {
                    // Six steps: add a, clear all with button4, check that both lists are empty,
                    // press Next, close the warning, then cancel the dialog.
                    int done = Ui.Drive(() => Ui.Call(main, "toolStripButtonOpen_Click", null, EventArgs.Empty),
                        f => f is BrowseLoadDialog && Ui.Click(f, "button7"),
                        f => Ui.ChooseFiles(f, a),
                        f => f is BrowseLoadDialog && Ui.Click(f, "button4"),
                        f =>
                        {
                            if (!(f is BrowseLoadDialog))
                            {
                                return false;
                            }
                            // Sums the dialog's data list and its visible rows, so 0 means both
                            // were emptied.
                            rowsAfterClear = ((BrowseLoadDialog)f).sourceFileListData.Count + ((ObjectListView)Ui.Get(f, "objectListView1")).GetItemCount();
                            return Ui.Click(f, "buttonScanning");
                        },
                        f => Ui.CloseMessage(f, out message),
                        f => f is BrowseLoadDialog && Ui.Click(f, "buttonCancel"));
                    Assert.Equal(6, done);
                    Assert.Equal(0, rowsAfterClear);
                    Assert.Equal("Please select Outlook Data OST or PST file", message);
                    // Cancel hands nothing to the main window: its file list stays empty and
                    // tempPath stays the empty string.
                    Assert.Empty((List<sourceFileList>)Ui.Get(main, "sourceFileListData"));
                    Assert.Equal("", Ui.Get(main, "tempPath"));
                }
                finally
                {
                    main.Close();
                }
            });
        }
    }
}
