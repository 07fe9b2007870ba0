/*
 * Checks the main window that the shared ScannedFiles fixture already scanned with a text file
 * named x.pst, the sample .ost and enron.pst. The tests read, select and check nodes in that one
 * window, always on the UI thread through Ui.Run. They cover the tree for each folder kind, the
 * item list shown for a selected folder, and check propagation in the Mail tree. The expected tree
 * contents are built from the window's own sourceFileListData, so the trees are compared with the
 * scanned folder lists themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using vSoftware;
using Xunit;

namespace GalviTra.Tests
{
    [Collection("scanned")]
    public class ScanTests
    {
        private readonly ScannedFiles scanned;

        public ScanTests(ScannedFiles scanned)
        {
            this.scanned = scanned;
        }

        [Fact]
        public void NextReadsEachFileIntoTheTreesOfItsFolderKinds_SayingWhichFileIsNoPst()
        {
            Ui.Run(() =>
            {
                // All four of the fixture's Open steps ran, and the message it closed starts with
                // the text file's path and a colon.
                Assert.Equal(4, scanned.StepsDone);
                Assert.StartsWith(scanned.NotPst + ": ", scanned.Message);
                // Once the scan is over, the scanning flag is false and the progress window is
                // hidden.
                Assert.False((bool)Ui.Get(scanned.Main, "scanningProcess"));
                Assert.False(((ProgressWindow)Ui.Get(scanned.Main, "callback")).Visible);
                // Only the two real files become roots of the Mail tree, in the order they were
                // chosen.
                Assert.Equal(new[] { scanned.Ost, scanned.Enron }, scanned.Tree("treeViewMails").Nodes.Cast<TreeNode>().Select(n => n.Text));
                string mailbox = scanned.Ost + "\\Root - Mailbox\\IPM_SUBTREE\\";
                var expected = new Dictionary<string, string>
                {
                    { "treeViewMails", scanned.Enron + "\\Top of Personal Folders\\lokay-m\\MLOKAY (Non-Privileged)\\Personal" },
                    { "treeViewContact", mailbox + "Contacts\\GAL Contacts" },
                    { "treeViewCalendar", mailbox + "Calendar\\United States holidays" },
                    { "treeViewNotes", mailbox + "Notes" },
                    { "treeViewTask", mailbox + "Tasks" },
                    { "treeViewJournal", mailbox + "Journal" }
                };
                // Each tree must hold at least this one deep path of its kind; a node's FullPath
                // begins with the file path at the root.
                foreach (var tree in expected)
                {
                    Assert.Contains(tree.Value, ScannedFiles.Nodes(scanned.Tree(tree.Key).Nodes).Select(n => n.FullPath));
                }
                Assert.Contains(mailbox + "Inbox", ScannedFiles.Nodes(scanned.Tree("treeViewMails").Nodes).Select(n => n.FullPath));
                Assert.DoesNotContain(mailbox + "Inbox", ScannedFiles.Nodes(scanned.Tree("treeViewContact").Nodes).Select(n => n.FullPath));
                var files = (List<sourceFileList>)Ui.Get(scanned.Main, "sourceFileListData");
                // The text file stays in sourceFileListData, but with no folders.
                Assert.Empty(files.Single(f => f.FilePath == scanned.NotPst).FolderList);
            });
        }

        // Each tree holds exactly the folders of its kind, with their parents as path nodes.
        [Fact]
        public void EachTreeHoldsTheFoldersOfItsContainerClassAndTheirParents()
        {
            // Container-class test for each tree. The Mail tree takes every folder whose class is
            // not empty, so calendar and contact folders appear there too. Each other tree matches
            // a word in the lower-cased class.
            var kinds = new Dictionary<string, Func<string, bool>>
            {
                { "treeViewMails", c => c != "" },
                { "treeViewContact", c => c.ToLower().Contains("contact") },
                { "treeViewCalendar", c => c.ToLower().Contains("appointment") },
                { "treeViewNotes", c => c.ToLower().Contains("stickynote") },
                { "treeViewTask", c => c.ToLower().Contains("task") },
                { "treeViewJournal", c => c.ToLower().Contains("journal") }
            };
            Ui.Run(() =>
            {
                // Files with no folders, such as the text file, are left out, since they get no
                // root in any tree.
                var files = ((List<sourceFileList>)Ui.Get(scanned.Main, "sourceFileListData")).Where(f => f.FolderList.Count > 0).ToList();
                foreach (var kind in kinds)
                {
                    var expected = new SortedSet<string>();
                    foreach (var file in files)
                    {
                        // Every file with folders is a root of every tree, even one with no folder
                        // of that kind.
                        expected.Add(file.FilePath);
                        foreach (clsFolderList folder in file.FolderList.Where(f => kind.Value(f.folderInfo.ContainerClass)))
                        {
                            // Adds the folder, then each parent by cutting at the last '\', until
                            // only the file path is left. For example, file F with folder F\A\B
                            // adds F\A\B and F\A. This relies on every folder path starting with
                            // its file's path and a '\'.
                            for (string path = folder.FullPath; path != file.FilePath; path = path.Substring(0, path.LastIndexOf('\\')))
                            {
                                expected.Add(path);
                            }
                        }
                    }
                    // Sorted sets drop repeated parents and ignore order, so the tree must hold
                    // exactly these paths.
                    Assert.Equal(expected, new SortedSet<string>(ScannedFiles.Nodes(scanned.Tree(kind.Key).Nodes).Select(n => n.FullPath)));
                }
            });
        }

        [Fact]
        public void SelectingAFolderListsItsItems()
        {
            Ui.Run(() =>
            {
                // One item list serves all bands and shows the items of the node selected in the
                // current band's tree.
                var list = (ObjectListView)Ui.Get(scanned.Main, "fastObjectListView1");
                ((TabControl)Ui.Get(scanned.Main, "naviBar1")).SelectedIndex = 0;
                // Setting SelectedNode in code raises the tree's selection events, which fill the
                // list.
                scanned.Tree("treeViewMails").SelectedNode = scanned.Node("treeViewMails", scanned.Enron + "\\Top of Personal Folders\\lokay-m\\MLOKAY (Non-Privileged)\\Personal");
                Assert.Equal(47, list.GetItemCount());
                var rows = Enumerable.Range(0, 47).Select(i => list.Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToList();
                // Column 2 is the subject; Single fails if no row, or more than one, has it.
                var row = rows.Single(r => r[2] == "TRIP INFO");
                // The first three columns are the sender, the recipients joined by "; ", and the
                // subject.
                Assert.Equal(new[] { "cbulf", "hans_kast; michelle.lokay", "TRIP INFO" }, row.Take(3));
                // Column 3 holds a date, parsed here with the current culture.
                Assert.Equal(new DateTime(2001, 2, 7, 5, 9, 0), DateTime.Parse(row[3]));

                ((TabControl)Ui.Get(scanned.Main, "naviBar1")).SelectedIndex = 2;
                scanned.Tree("treeViewCalendar").SelectedNode = scanned.Node("treeViewCalendar", scanned.Ost + "\\Root - Mailbox\\IPM_SUBTREE\\Calendar");
                Assert.Equal(9, list.GetItemCount());
            });
        }

        [Fact]
        public void CheckingAFolderChecksEveryFolderBelowIt_AndUncheckingUnchecksThem()
        {
            Ui.Run(() =>
            {
                TreeNode top = scanned.Node("treeViewMails", scanned.Enron + "\\Top of Personal Folders");
                top.Checked = true;
                // Checking the node checks all six nodes below it in this sample.
                Assert.Equal(6, ScannedFiles.Nodes(top.Nodes).Count(n => n.Checked));
                top.Checked = false;
                Assert.DoesNotContain(ScannedFiles.Nodes(top.Nodes), n => n.Checked);
            });
        }
    }
}
