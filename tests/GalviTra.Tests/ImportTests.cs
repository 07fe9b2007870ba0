/*
 * Drives the "Export to IMAP" path of the window held by the shared ScannedFiles fixture, then
 * checks over a separate MailKit connection which folders and messages reached the server. Each
 * test first clears the server folders it checks through Connect, then calls Import. Import
 * unchecks the whole Mail tree, checks the requested nodes and plays the login dialog and the
 * export window through Ui.Drive. It returns how many of its four steps ran, the final status text
 * and the rows of the export window's two lists, which the tests compare with what the server
 * holds. Server, port and credentials come from environment variables, so the dialog and the
 * checking client use the same account.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using MailKit;
using MailKit.Security;
using MimeKit;
using Xunit;

namespace GalviTra.Tests
{
    // "Export to IMAP" against the local Dovecot that tests/run starts; what the server then holds is read with MailKit.
    [Collection("scanned")]
    public class ImportTests
    {
        /// <summary>
        /// Read once when the class is first used. Port must parse as an int in Connect, so an
        /// unset variable makes every test that connects throw there.
        /// </summary>
        private static readonly string Server = Environment.GetEnvironmentVariable("GALVITRA_IMAP_SERVER");
        private static readonly string Port = Environment.GetEnvironmentVariable("GALVITRA_IMAP_PORT");
        private static readonly string User = Environment.GetEnvironmentVariable("GALVITRA_IMAP_USER");
        private static readonly string Password = Environment.GetEnvironmentVariable("GALVITRA_IMAP_PASSWORD");
        private readonly ScannedFiles scanned;
        /// <summary>
        /// Set only by the dropped-session test before it calls Import. xUnit builds a new instance
        /// for each test, so every other test sees false.
        /// </summary>
        private bool dropSession;

        public ImportTests(ScannedFiles scanned)
        {
            this.scanned = scanned;
        }

        /// <summary>
        /// What Import reads back. Steps is the count of Drive steps that succeeded, 4 when the run
        /// reached its end. Status is the status-bar text. Log and Files hold the rows of the
        /// export window's two lists, each row being its cell texts joined with '|'.
        /// </summary>
        private class Result
        {
            public int Steps;
            public string Status;
            public List<string> Log, Files;
        }

        // Checks the folders in the Mail tree, logs in through "Export to IMAP", presses "Import Now" (and "Cancel") and waits for the end.
        private Result Import(bool uploadRoot, bool cancel, params string[] folders)
        {
            // Filled inside the closure on the UI thread; Run blocks until that closure ends, so
            // the fields are set when result is returned.
            var result = new Result();
            Ui.Run(() =>
            {
                // The window is shared by all tests in the collection, so checks left from an
                // earlier test are cleared first: checking a root and unchecking it again also
                // unchecks every node below it, as ScanTests shows.
                foreach (TreeNode root in scanned.Tree("treeViewMails").Nodes)
                {
                    root.Checked = true;
                    root.Checked = false;
                }
                foreach (string folder in folders)
                {
                    scanned.Node("treeViewMails", folder).Checked = true;
                }
                // There are four steps, each retried on every timer tick until it returns true:
                // the login dialog, the export window, the cancel, and the wait for the final
                // status. Without cancel, the third step passes at once. With cancel, it returns
                // false until buttonCancel reads "Cancel" and then clicks it.
                result.Steps = Ui.Drive(() => Ui.Call(scanned.Main, "toolStripButtonExport_Click", null, EventArgs.Empty),
                    f => LogIn(f, Password),
                    f =>
                    {
                        if (!(f is ExportToIMAPSERVER))
                        {
                            return false;
                        }
                        ((CheckBox)Ui.Get(f, "checkBoxRootUpload")).Checked = uploadRoot;
                        if (dropSession)
                        {
                            // Ends the user's server sessions with doveadm and the config named by
                            // GALVITRA_DOVECOT_CONF. This runs after the login succeeded, and
                            // WaitForExit makes the kick finish before Import Now is queued.
                            Process.Start("doveadm", "-c " + Environment.GetEnvironmentVariable("GALVITRA_DOVECOT_CONF") + " kick " + User).WaitForExit();
                        }
                        return Ui.Click(f, "buttonMigration");
                    },
                    f => !cancel || ((Button)Ui.Get(f, "buttonCancel")).Text == "Cancel" && Ui.Click(f, "buttonCancel"),
                    f =>
                    {
                        // Polled on every tick until the text starts with "Saving process has
                        // been", which covers both the completed and the cancelled endings the
                        // tests expect.
                        result.Status = ((Label)Ui.Get(f, "toolStripStatusL1")).Text;
                        if (!result.Status.StartsWith("Saving process has been"))
                        {
                            return false;
                        }
                        // The lists are read only after the final status, so they hold the whole
                        // run's rows.
                        result.Log = Rows((ObjectListView)Ui.Get(f, "fastObjectListView1"));
                        result.Files = Rows((ObjectListView)Ui.Get(f, "objectListView1"));
                        // Pressing buttonCancel closes the export window, which lets the modal
                        // call started by Drive return; otherwise Drive would only return once its
                        // 120-second limit closed the window.
                        return Ui.Click(f, "buttonCancel");
                    });
            });
            return result;
        }

        private static List<string> Rows(ObjectListView list)
        {
            // Walks the rows by index up to GetItemCount and joins each row's sub-item texts with
            // '|', giving for example a log row ending "\Sent Items|2|0" or a file row
            // "<path>|tester|Completed".
            return Enumerable.Range(0, list.GetItemCount()).Select(i => string.Join("|", list.Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToList();
        }

        private static bool LogIn(Form form, string password)
        {
            // Returns false while the window on top is not the login dialog, so Drive tries again
            // on the next tick.
            if (!(form is IMAPLoginDialog))
            {
                return false;
            }
            ((TextBox)Ui.Get(form, "textBoxServer")).Text = Server;
            ((TextBox)Ui.Get(form, "textBoxPort")).Text = Port;
            ((TextBox)Ui.Get(form, "textBoxUserName")).Text = User;
            ((TextBox)Ui.Get(form, "textBoxPassword")).Text = password;
            // Takes the password as a parameter so the wrong-password test can pass a different
            // value; the other fields always come from the environment.
            return Ui.Click(form, "buttonLogin");
        }

        private static MailKit.Net.Imap.ImapClient Connect(params string[] deleteFirst)
        {
            var client = new MailKit.Net.Imap.ImapClient();
            // SecureSocketOptions.None connects with no SSL or TLS.
            client.Connect(Server, int.Parse(Port), SecureSocketOptions.None);
            client.Authenticate(User, Password);
            // Deletes each named folder with all its subfolders before the test, so counts checked
            // afterwards come only from this run; names that do not exist are skipped.
            foreach (string name in deleteFirst)
            {
                Delete(client, name);
            }
            return client;
        }

        private static void Delete(MailKit.Net.Imap.ImapClient client, string name)
        {
            // Works depth first, deleting subfolders before their parent. FolderNotFoundException
            // is caught, so deleting a missing folder does nothing.
            try
            {
                IMailFolder folder = client.GetFolder(name);
                foreach (IMailFolder sub in folder.GetSubfolders())
                {
                    Delete(client, sub.FullName);
                }
                folder.Delete();
            }
            catch (FolderNotFoundException)
            {
            }
        }

        private static IMailFolder Open(MailKit.Net.Imap.ImapClient client, string name)
        {
            IMailFolder folder = client.GetFolder(name);
            // Count is read after opening. ReadWrite is needed where a test flags and expunges
            // messages, as with INBOX.
            folder.Open(FolderAccess.ReadWrite);
            return folder;
        }

        /// <summary>
        /// FullPath of the lokay-m node in the Mail tree, whose paths start with the file path and
        /// use '\' between folders.
        /// </summary>
        private string Lokay
        {
            get { return scanned.Enron + "\\Top of Personal Folders\\lokay-m"; }
        }

        [Fact]
        public void ImportsTheCheckedMailFoldersNestedUnderTheFileName_AtMost30ItemsEachInDemo()
        {
            // Each file's folders go under a top server folder named after the file without its
            // extension, so both of those are removed first.
            using (var client = Connect("enron", "pstextractortest@outlook.com"))
            {
                Result result = Import(false, false, Lokay, scanned.Ost + "\\Root - Mailbox\\IPM_SUBTREE\\Inbox");

                // All four Drive steps ran, so login, Import Now and the final status were all
                // reached.
                Assert.Equal(4, result.Steps);
                Assert.Equal(10, Open(client, "pstextractortest@outlook.com/Root - Mailbox/IPM_SUBTREE/Inbox").Count);
                // Server paths use '/' where the tree uses '\'.
                string mlokay = string.Join("/", "enron", "Top of Personal Folders", "lokay-m", "MLOKAY (Non-Privileged)");
                Assert.Equal(new[] { "MLOKAY (Non-Privileged)" }, client.GetFolder("enron/Top of Personal Folders/lokay-m").GetSubfolders().Select(f => f.Name));
                // The counts cover MLOKAY (Non-Privileged) itself and four of its subfolders.
                // Personal holds 30 although the log shows 47 items found there, which is the
                // 30-item cap in the test name.
                var counts = new[] { "", "/TW-Commercial Group", "/Systems", "/Sent Items", "/Personal" }.Select(f => Open(client, mlokay + f).Count);
                Assert.Equal(new[] { 1, 14, 7, 2, 30 }, counts);
                // GetMessage(1) takes the second message by index; the test expects it to carry
                // the subject, body start and two attachment names checked below.
                MimeMessage message = Open(client, mlokay + "/Personal").GetMessage(1);
                Assert.Equal("TRIP INFO", message.Subject);
                Assert.Equal("cbulf@oneok.com", message.From.Mailboxes.Single().Address);
                Assert.StartsWith("Here's some long awaited trip information", message.TextBody.Trim());
                Assert.Equal(new[] { "TAHOE INFORMATOIN.doc", "tahoe.xls" }, message.Attachments.Select(a => a.ContentDisposition.FileName));
                string logged = "enron\\Top of Personal Folders\\lokay-m\\MLOKAY (Non-Privileged)";
                // Each log row is the folder path, then the items found and the items saved. For
                // example, Personal shows 47|30, against 30 on the server.
                Assert.Equal(new[] { logged + "|1|1", logged + "\\TW-Commercial Group|14|14", logged + "\\Systems|7|7", logged + "\\Sent Items|2|2", logged + "\\Personal|47|30" }, result.Log);
                // Files rows keep the scan order NotPst, Ost, Enron. The text file's row fails,
                // and the status below ends "with errors" although both real files completed.
                Assert.StartsWith(scanned.NotPst + "|tester|Failed: ", result.Files[0]);
                Assert.Equal(new[] { scanned.Ost + "|tester|Completed", scanned.Enron + "|tester|Completed" }, result.Files.Skip(1));
                Assert.Equal("Saving process has been completed with errors", result.Status);
            }
        }
        // Under the account's root the file name and "Top of Personal Folders" or "IPM_SUBTREE" and above are left out; only mail items go up.
        [Fact]
        public void UploadRootFolderPutsTheFoldersUnderTheAccountRoot_AndSkipsItemsThatAreNoMail()
        {
            // Also removes lokay-m and Calendar at the account's top, where a root upload puts
            // them.
            using (var client = Connect("enron", "pstextractortest@outlook.com", "lokay-m", "Calendar"))
            {
                IMailFolder inbox = Open(client, "INBOX");
                // Marks every INBOX message deleted and expunges, so the 10 counted later are only
                // the ones this import added.
                inbox.AddFlags(Enumerable.Range(0, inbox.Count).ToList(), MessageFlags.Deleted, true);
                inbox.Expunge();
                string mailbox = scanned.Ost + "\\Root - Mailbox\\IPM_SUBTREE\\";

                // Calendar can be checked in the Mail tree because that tree lists folders of
                // every non-empty container class.
                Result result = Import(true, false, Lokay, mailbox + "Inbox", mailbox + "Calendar");

                Assert.Equal(4, result.Steps);
                // Once sorted, the personal namespace root holds exactly these three names; the
                // OST Inbox goes into the server's own INBOX.
                Assert.Equal(new[] { "Calendar", "INBOX", "lokay-m" }, client.GetFolder(client.PersonalNamespaces[0]).GetSubfolders().Select(f => f.Name).OrderBy(n => n));
                Assert.Equal(30, Open(client, "lokay-m/MLOKAY (Non-Privileged)/Personal").Count);
                Assert.Equal(10, Open(client, "INBOX").Count);
                // Both calendar folders exist on the server yet hold 0 messages.
                Assert.Equal(0, Open(client, "Calendar").Count);
                Assert.Equal(0, Open(client, "Calendar/United States holidays").Count);
            }
        }

        [Fact]
        public void CancelDuringTheImportStopsIt()
        {
            // Only enron is cleared, so anything found under it was put there by the cancelled
            // run.
            using (var client = Connect("enron"))
            {
                Result result = Import(false, true, Lokay);

                Assert.Equal(4, result.Steps);
                Assert.Equal("Saving process has been cancelled", result.Status);
                // Files[2] is the Enron row, after NotPst and Ost.
                Assert.False(result.Files[2].EndsWith("|Completed"));
                string mlokay = "enron/Top of Personal Folders/lokay-m/MLOKAY (Non-Privileged)";
                // Stays 0 when the cancel came before MLOKAY was created, because GetFolder then
                // throws FolderNotFoundException.
                int imported = 0;
                try
                {
                    // Counts MLOKAY and its direct subfolders only.
                    imported = Open(client, mlokay).Count + client.GetFolder(mlokay).GetSubfolders().Sum(f => Open(client, f.FullName).Count);
                }
                catch (FolderNotFoundException)
                {
                }
                // A full import of these folders holds 1 + 14 + 7 + 2 + 30 = 54 messages, as the
                // first test shows, so at most 53 means the run stopped before finishing.
                Assert.InRange(imported, 0, 53);
            }
        }

        [Fact]
        public void AMessageThatCannotBeSavedForUploadIsNotCountedAsSaved()
        {
            // tempPath is a private instance field of GalviTra, read by reflection so it can be
            // swapped and later restored.
            FieldInfo tempPath = typeof(GalviTra).GetField("tempPath", BindingFlags.Instance | BindingFlags.NonPublic);
            object chosen = tempPath.GetValue(scanned.Main);
            // The "gone" folder is never created inside the new folder, so this path does not
            // exist when the import tries to save messages there.
            tempPath.SetValue(scanned.Main, Path.Combine(Ui.NewFolder(), "gone", "vtemp"));
            try
            {
                Result result = Import(false, false, Lokay + "\\MLOKAY (Non-Privileged)\\Sent Items");

                // With only Sent Items checked there is one log row: its 2 items are found and 0
                // saved.
                Assert.Equal(new[] { "enron\\Top of Personal Folders\\lokay-m\\MLOKAY (Non-Privileged)\\Sent Items|2|0" }, result.Log);
                Assert.StartsWith(scanned.Enron + "|tester|Failed: ", result.Files[2]);
            }
            finally
            {
                // Restored in finally because the window is shared with the other tests in the
                // collection.
                tempPath.SetValue(scanned.Main, chosen);
            }
        }

        // The server has dropped the session (it logged the user out, or restarted) before Import Now: no folder can be made there.
        [Fact]
        public void ASessionTheServerHasDroppedSavesNothingAndSaysSo()
        {
            // Read by the export-window step of Import.
            dropSession = true;
            Result result = Import(false, false, Lokay + "\\MLOKAY (Non-Privileged)\\Sent Items");

            Assert.Equal(new[] { "enron\\Top of Personal Folders\\lokay-m\\MLOKAY (Non-Privileged)\\Sent Items|2|0" }, result.Log);
            // Nothing is saved, and the Enron row names folder creation as the cause.
            Assert.Equal(scanned.Enron + "|tester|Failed: The folder could not be created on the server", result.Files[2]);
        }

        // The server refuses a name that begins with '~' at the top but not under Inbox; the next file's folders stay at the top.
        [Fact]
        public void AFolderThatCannotBeMadeAtTheTopGoesUnderInbox_AndTheNextFilesFoldersDoNot()
        {
            // The copy goes in a fresh folder, so the tilde name is free there.
            string tilde = Path.Combine(Ui.NewFolder(), "~enron.pst");
            File.Copy(scanned.Enron, tilde);
            // Clears the INBOX subfolder where the tilde file's folders are expected, and the OST
            // file's top folder.
            using (var client = Connect("INBOX/~enron", "pstextractortest@outlook.com"))
            using (var other = new ScannedFiles(tilde, scanned.Ost))
            {
                // other comes from the internal ScannedFiles constructor, whose Enron field stays
                // null, so full tree paths are passed instead of Lokay. A new ImportTests runs
                // Import against that second window.
                new ImportTests(other).Import(false, false, tilde + "\\Top of Personal Folders\\lokay-m\\MLOKAY (Non-Privileged)\\Sent Items", scanned.Ost + "\\Root - Mailbox\\IPM_SUBTREE\\Inbox");

                // The tilde file's folders land under INBOX, while the OST file, imported after
                // it, still goes to the top.
                Assert.Equal(2, Open(client, "INBOX/~enron/Top of Personal Folders/lokay-m/MLOKAY (Non-Privileged)/Sent Items").Count);
                Assert.Equal(10, Open(client, "pstextractortest@outlook.com/Root - Mailbox/IPM_SUBTREE/Inbox").Count);
            }
        }

        [Fact]
        public void AWrongPasswordSaysSoAndOpensNoImport()
        {
            string message = null;
            // Three steps: log in with a wrong password, read and close the message box, then
            // cancel the login dialog.
            int steps = Ui.Run(() => Ui.Drive(() => Ui.Call(scanned.Main, "toolStripButtonExport_Click", null, EventArgs.Empty),
                f => LogIn(f, Password + "-wrong"),
                f => Ui.CloseMessage(f, out message),
                f => f is IMAPLoginDialog && Ui.Click(f, "buttonCancel")));

            // A count of 3 means the login dialog was back on top after the message; had the
            // export window opened instead, the third step would never succeed.
            Assert.Equal(3, steps);
            Assert.Contains("Authentication failed", message);
        }

        // Each file goes to the mailbox whose name before '@' is the file's, else to the account logged in.
        [Fact]
        public void TheImportWindowMatchesEachFileToAMailboxByName()
        {
            // Two entries, and only the first name has a matching mailbox in MailBoxList below.
            var files = new List<sourceFileList> { new sourceFileList { FileName = "pstextractortest@outlook.com" }, new sourceFileList { FileName = "enron" } };
            Ui.Run(() =>
            {
                // Built directly, with no server or login, setting only these four properties.
                var export = new ExportToIMAPSERVER
                {
                    sourceFileListData = files,
                    MailBoxList = new List<string> { "someone@example.com", "PstExtractorTest@example.com" },
                    defaultusername = "tester",
                    treeView = new TreeView()
                };
                // Show alone, with no button pressed, fills each entry's mailbox and status; Close
                // follows at once.
                export.Show();
                export.Close();
            });

            // The first file pairs with the mailbox whose part before '@' equals its own apart
            // from letter case. enron matches none and falls back to defaultusername.
            Assert.Equal(new[] { "PstExtractorTest@example.com", "tester" }, files.Select(f => f.GMailMailbox));
            Assert.All(files, f => Assert.Equal("Pending", f.Status));
        }
    }
}
