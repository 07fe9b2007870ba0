using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Clients;
using Aspose.Email.Clients.Imap;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using vsoftware_comman_api;

namespace GalviTra
{
    public partial class ExportToIMAPSERVER : Form
    {
        PersonalStorage personalStorage = null;
        PersonalStorage pst = null;
        public string SoftwareAs { get; set; }
        public Product pd { get; set; }
        public string SERVER { get; set; }
        public bool connecting_thread { get; set; }
        public TreeView treeView { get; set; }
        public string tempPath { get; set; }
        private string errormessage = "";
        public string DestinationStoreName { get; set; }
        public string SourceOSTPath { get; set; }
        private ImapFolderInfo CurrentFolder = null;
        public List<clsFolderList> FolderList { get; set; }
        public ImapClient imapclientservices { get; set; }
        string username = "";
        string password = "";
        string security_option = "";
        string imap_server_name = "";
        string imap_port = "993";
        public string defaultusername { get; set; }
        public string usertype { get; set; }
        private string rootFolder = "Inbox";
        public List<string> MailBoxList { get; set; }
        FolderInfo currentFolder = null;
        List<TreeNode> ListTreeNode = new List<TreeNode>();
        public List<sourceFileList> sourceFileListData { get; set; }
        string pd_title = "";
        public ExportToIMAPSERVER()
        {
            InitializeComponent();
        }

        private void ExportToIMAPSERVER_Load(object sender, EventArgs e)
        {
            try
            {
                foreach (sourceFileList sourceFile in sourceFileListData)
                {
                    // Mailboxes that were already assigned are left untouched. The others are
                    // matched by comparing the part before the first '@' of the file name and of
                    // each mailbox, ignoring case. A file name without '@' is compared whole.
                    if (string.IsNullOrEmpty(sourceFile.GMailMailbox))
                    {
                        try
                        {
                            sourceFile.Status = "Pending";
                            bool found = false;

                            string fName = sourceFile.FileName;
                            string[] tempFn = fName.Split('@');
                            if (tempFn.Count() > 1)
                            {
                                fName = tempFn[0];
                            }

                            foreach (string s in MailBoxList)
                            {
                                try
                                {
                                    string s1 = "";
                                    // A mailbox without '@' leaves s1 empty, so it can only match
                                    // an empty file name.
                                    string[] tempS1 = s.Split('@');
                                    if (tempS1.Count() > 1)
                                    {
                                        s1 = tempS1[0];
                                    }

                                    if (fName.ToLower() == s1.ToLower())
                                    {
                                        found = true;
                                        sourceFile.GMailMailbox = s;
                                        break;
                                    }
                                }
                                catch
                                {

                                }
                            }
                            // With no match, the file goes to defaultusername.
                            if (!found)
                            {
                                sourceFile.GMailMailbox = defaultusername;
                            }
                        }
                        catch
                        {

                        }
                    }
                }
            }
            catch
            {
               
            }

            objectListView1.AddObjects(sourceFileListData);
            // The flat node list is built once at load time. Later checks by CheckFolderForSave
            // use the tree's checked state at the moment each folder is processed.
            foreach (TreeNode n in treeView.Nodes)
            {
                BuildTreeNodeList(ListTreeNode, n);
            }
        }

        public void BuildTreeNodeList(List<TreeNode> Nodes, TreeNode Node)
        {
            // Only descendants are added, never the node passed in. Because the load handler
            // passes each top-level node, those top-level nodes never reach ListTreeNode, and
            // CheckFolderForSave returns false for them.
            foreach (TreeNode n in Node.Nodes)
            {
                Nodes.Add(n);
                BuildTreeNodeList(Nodes, n);
            }
        }

        private bool CheckFolderForSave(string fullpath)
        {
            bool status = false;
            // The first node whose FullPath matches decides the result. A path with no matching
            // node is reported as not selected.
            foreach (TreeNode n in ListTreeNode)
            {
                if (n.FullPath == fullpath)
                {
                    if (n.Checked)
                    {
                        status = true;
                        break;
                    }
                    else
                    {
                        status = false;
                        break;
                    }
                }
            }
            return status;
        }


        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public string _language { get; set; }

        private void button5_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private ImapFolderInfo CreateFolder(string folderPath, string FolderType)
        {
            try
            {
                int folldercount = 0;

                // This is case-sensitive and runs only once, before the retry loop. Only the exact
                // text "INBOX" becomes "Inbox"; other casings are left as they are.
                folderPath = folderPath.Replace("INBOX", "Inbox");

                ImapFolderInfo folderInfo = null;
                string uppath = "";
                bool retry = true;
                bool prefixInbox = false;

                while (retry)
                {
                    retry = false;

                    // Once a retry has been triggered, every later pass builds the path under
                    // "Inbox". The StartsWith check keeps the prefix from being added more than
                    // once.
                    if (prefixInbox && !folderPath.StartsWith("Inbox\\"))
                    {
                        folderPath = "Inbox\\" + folderPath;
                    }

                    // A '/' inside a folder name becomes a space, so the name stays one level
                    // instead of being split into extra levels below. Square brackets are removed
                    // from names.
                    folderPath = folderPath.Replace("/", " ");
                    folderPath = folderPath.Replace("[", "");
                    folderPath = folderPath.Replace("]", "");

                    uppath = "";
                    try
                    {
                        string[] fldarr = folderPath.Split(new string[] { "\\", "/" }, StringSplitOptions.RemoveEmptyEntries);

                        foreach (string fld in fldarr)
                        {
                            try
                            {
                                if (!string.IsNullOrEmpty(fld))
                                {
                                    uppath = uppath + fld;
                                    if (!imapclientservices.ExistFolder(uppath))
                                    {
                                        imapclientservices.CreateFolder(uppath);
                                    }
                                    // Levels are joined with the server's own delimiter, not '\\'.
                                    // For a server delimiter '/', "john\\Inbox\\Work" is built as
                                    // "john", then "john/Inbox", then "john/Inbox/Work". Each
                                    // ancestor is checked or created before its child.
                                    uppath = uppath + imapclientservices.Delimiter;
                                }
                            }
                            catch (Exception)
                            {
                                // When creating a level fails, the whole path is rebuilt under
                                // "Inbox" and tried again. The counter allows at most six such
                                // restarts; after that, failures are counted and the loop moves on
                                // to the next segment.
                                if (folldercount <= 5)
                                {
                                    folldercount = folldercount + 1;
                                    prefixInbox = true;
                                    retry = true;
                                    break;
                                }
                                else
                                {
                                    folldercount = folldercount + 1;
                                }
                            }
                        }
                    }
                    catch
                    {

                    }
                }

                // The trailing server delimiter left by the loop is cut off here. If no segment
                // was added, uppath is empty, Substring throws, and the outer catch returns null,
                // which InitFolderPathID then treats as a failed create.
                folderPath = uppath.Substring(0, uppath.Length - 1);

                if (imapclientservices.ExistFolder(folderPath))
                {
                    folderInfo = imapclientservices.GetFolderInfo(folderPath);
                }
                else
                {
                    imapclientservices.CreateFolder(folderPath);
                    folderInfo = imapclientservices.GetFolderInfo(folderPath);
                }
                return folderInfo;
            }
            catch (Exception)
            {
                return null;
            }

        }


        private ImapFolderInfo InitFolderPathID(string folderpath, string folderType)
        {
            ImapFolderInfo fldInfo = null;
            try
            {
                fldInfo = CreateFolder(folderpath, folderType);

                // If the folder cannot be created, messages go to the collection's folder named
                // exactly "Inbox". When the collection is null, null is returned.
                if ((fldInfo == null) && (folderInfoColl != null))
                {
                    foreach (ImapFolderInfo finfo in folderInfoColl)
                    {
                        if (finfo.Name == "Inbox")
                        {
                            fldInfo = finfo;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                if (folderInfoColl != null)
                {
                    foreach (ImapFolderInfo finfo in folderInfoColl)
                    {
                        if (finfo.Name == "Inbox")
                        {
                            fldInfo = finfo;
                            break;
                        }
                    }
                }
            }
            return fldInfo;
        }

        private string PathCombine(string sourcePath, string append)
        {
            // Empty segments are dropped, so doubled or leading separators do not produce empty
            // levels. An empty append returns sourcePath unchanged.
            if (!string.IsNullOrEmpty(append))
            {
                string[] paths = append.Split('\\');
                foreach (string p in paths)
                {
                    if (!string.IsNullOrEmpty(p))
                    {
                        sourcePath = sourcePath + "\\" + p;
                    }
                }
            }
            return sourcePath;
        }


        private string getFolderPath(string folderPath)
        {
            try
            {
                folderPath = folderPath.Replace("Top of Personal Folders", "");
                folderPath = folderPath.Replace("Top of Information Store", "");
                if (folderPath.Contains("IPM_SUBTREE"))
                {
                    // Only the text after the first "IPM_SUBTREE" is kept, because index 0 is
                    // skipped. For "Root\\IPM_SUBTREE\\Inbox" the parts are "Root\\" and
                    // "\\Inbox", and the result is "\\Inbox"; CreateFolder drops the empty leading
                    // segment. A path that starts with the marker, or has nothing after it, comes
                    // out empty, and the caller maps that to "Inbox".
                    string[] paths = folderPath.Split(new string[] { "IPM_SUBTREE" }, StringSplitOptions.RemoveEmptyEntries);
                    if (paths.Count() > 0)
                    {
                        string rfPath = "";
                        int i = 0;
                        foreach (string p in paths)
                        {
                            if (i > 0)
                            {
                                rfPath = rfPath + p + "\\";
                            }
                            i++;
                        }
                        folderPath = rfPath;

                        try
                        {
                            if (folderPath.Substring(folderPath.Length - 1, 1) == "\\")
                            {
                                folderPath = folderPath.Substring(0, folderPath.Length - 1);
                            }
                        }
                        catch
                        {

                        }
                    }
                }
            }
            catch
            {

            }
            return folderPath;
        }

        ImapFolderInfoCollection folderInfoColl;
        bool cancel_process = false;
        // Import Data
        private void LoadData(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            // The flag is reset at the start of every run, so a cancel from an earlier run does
            // not stop this one.
            cancel_process = false;
            if (sourceFileListData.Count > 0)
            {
                try
                {
                    // This runs on the BackgroundWorker thread. Every control access below is
                    // marshalled through Invoke when InvokeRequired is true.
                    foreach (sourceFileList sofList in sourceFileListData)
                    {
                        if (cancel_process)
                        {
                            break;
                        }
                        MessageLog = new List<savingLogProgress>();
                        errormessage = "";

                        SourceOSTPath = sofList.FilePath;
                        this.FolderList = sofList.FolderList;
                        // The file name without its extension becomes the store name. For example,
                        // "C:\\data\\john.pst" gives "john".
                        DestinationStoreName = Path.GetFileNameWithoutExtension(SourceOSTPath);

                        sofList.Status = "In Progress";

                        if (FolderList != null)
                        {
                            if (buttonMigration.InvokeRequired)
                            {
                                buttonMigration.Invoke((MethodInvoker)delegate
                                {
                                    objectListView1.RefreshObject(sofList);
                                    fastObjectListView1.ClearObjects();
                                    buttonCancel.Text = "Cancel";
                                    buttonMigration.Enabled = false;
                                    objectListView1.Enabled = false;
                                    // The controls stay disabled until the final block re-enables
                                    // them after all files, so the selection and options cannot
                                    // change mid-run.
                                    checkBoxRootUpload.Enabled = false;
                                }
                                    );
                            }
                            else
                            {
                                objectListView1.RefreshObject(sofList);
                                fastObjectListView1.ClearObjects();
                                buttonCancel.Text = "Cancel";
                                buttonMigration.Enabled = false;
                                objectListView1.Enabled = false;
                                checkBoxRootUpload.Enabled = false;
                            }

                            try
                            {
                                PersonalStorage data = PersonalStorage.FromFile(SourceOSTPath);
                                this.personalStorage = data;

                                try
                                {
                                    foreach (clsFolderList folderdetails in FolderList)
                                    {
                                        if (cancel_process)
                                        {
                                            break;
                                        }

                                        if (CheckFolderForSave(folderdetails.TreeNode.FullPath))
                                        {
                                            FolderInfo fi = data.GetFolderById(folderdetails.folderInfo.EntryId);
                                            string FolderPath = fi.RetrieveFullPath();

                                            // For DestinationStoreName "john" and a retrieved path
                                            // "\\Inbox\\Work", this gives "john\\Inbox\\Work", so
                                            // each source file gets its own top-level folder.
                                            FolderPath = PathCombine(DestinationStoreName, FolderPath);
                                            try
                                            {
                                                // When this is checked, the store name is not used
                                                // as the top-level folder. Folders go directly under
                                                // the account root, with an empty path falling back
                                                // to "Inbox".
                                                if (checkBoxRootUpload.Checked)
                                                {
                                                    FolderPath = fi.RetrieveFullPath();
                                                    FolderPath = getFolderPath(FolderPath);
                                                    if (string.IsNullOrEmpty(FolderPath))
                                                    {
                                                        FolderPath = "Inbox";
                                                    }
                                                }
                                            }
                                            catch
                                            {

                                            }



                                            int counter = fi.ContentCount;

                                            // Empty folders are skipped entirely, so no IMAP
                                            // folder is created for them.
                                            if ((!string.IsNullOrEmpty(FolderPath)) && (counter > 0))
                                            {
                                                CurrentFolder = InitFolderPathID(FolderPath, fi.ContainerClass);

                                                // If the folder could not be resolved, CurrentFolder
                                                // is null and the exception is swallowed here. Each
                                                // message then fails in ImportOffice365Server, and
                                                // the file ends as Failed.
                                                try
                                                {
                                                    imapclientservices.SelectFolder(CurrentFolder.Name);
                                                    imapclientservices.SubscribeFolder(imapclientservices.CurrentFolder.Name);
                                                }
                                                catch (Exception)
                                                {

                                                }

                                                try
                                                {
                                                    if (buttonMigration.InvokeRequired)
                                                    {
                                                        buttonMigration.Invoke((MethodInvoker)delegate
                                                            {
                                                                tempLog = new savingLogProgress()
                                                                {
                                                                    mailbox_name = DestinationStoreName,
                                                                    folder_path = FolderPath,
                                                                    loaded_message_count = counter,
                                                                    saved_message_count = 0
                                                                };
                                                                toolStripStatusL1.Text = "Please wait... loading folder";
                                                                // The maximum is one more than the item count, so
                                                                // setting Value to i, which goes up to counter,
                                                                // stays in range.
                                                                progressBar1.Maximum = counter + 1;

                                                                if (tempLog != null)
                                                                {
                                                                    fastObjectListView1.AddObject(tempLog);
                                                                    fastObjectListView1.RefreshObject(tempLog);
                                                                    fastObjectListView1.EnsureVisible(fastObjectListView1.GetItemCount() - 1);
                                                                }
                                                            }
                                                        );
                                                    }
                                                    else
                                                    {
                                                        tempLog = new savingLogProgress()
                                                        {
                                                            mailbox_name = DestinationStoreName,
                                                            folder_path = FolderPath,
                                                            loaded_message_count = counter,
                                                            saved_message_count = 0
                                                        };
                                                        toolStripStatusL1.Text = "Please wait... loading folder";
                                                        progressBar1.Maximum = counter + 1;

                                                        if (tempLog != null)
                                                        {
                                                            fastObjectListView1.AddObject(tempLog);
                                                            fastObjectListView1.RefreshObject(tempLog);
                                                            fastObjectListView1.EnsureVisible(fastObjectListView1.GetItemCount() - 1);
                                                        }
                                                    }

                                                    IEnumerable<MessageInfo> messageInfoList = fi.GetContents(true);

                                                    if (buttonMigration.InvokeRequired)
                                                    {
                                                        buttonMigration.Invoke((MethodInvoker)delegate
                                                            {
                                                                progressBar1.Maximum = counter + 1;
                                                            }
                                                        );
                                                    }
                                                    else
                                                    {
                                                        progressBar1.Maximum = counter + 1;
                                                    }

                                                    if (counter > 0)
                                                    {
                                                        int i = 0;
                                                        foreach (MessageInfo minfo in messageInfoList)
                                                        {
                                                            if (cancel_process)
                                                            {
                                                                break;
                                                            }
                                                            if (!cancel_process)
                                                            {
                                                                // In Demo mode each folder stops after 30 imported
                                                                // messages. The count only rises when a message goes
                                                                // through without an exception, so failed messages
                                                                // do not count toward the limit.
                                                                if ((SoftwareAs == "Demo") && (i > 29))
                                                                {
                                                                    break;
                                                                }

                                                                try
                                                                {
                                                                    MapiMessage message = data.ExtractMessage(minfo);

                                                                    // Contacts, appointments, tasks, notes, distribution
                                                                    // lists and activity items are not uploaded. They
                                                                    // are still counted in saved_message_count and the
                                                                    // progress bar below.
                                                                    if ((!message.MessageClass.ToLower().Contains("activity")) && (!message.MessageClass.ToLower().Contains("contact")) && (!message.MessageClass.ToLower().Contains("appointment")) && (!message.MessageClass.ToLower().Contains("task")) && (!message.MessageClass.ToLower().Contains("stickynote")) && (!message.MessageClass.ToLower().Contains("distlist")))
                                                                    {
                                                                        ImportOffice365Server(message.MessageClass, message);
                                                                    }
                                                                    tempLog.saved_message_count = (++i);
                                                                    if (buttonMigration.InvokeRequired)
                                                                    {
                                                                        buttonMigration.Invoke((MethodInvoker)delegate
                                                                            {
                                                                                progressBar1.Value = i;
                                                                                if (message.Subject != null)
                                                                                {
                                                                                    toolStripStatusL1.Text = "Saving Message " + i + "/" + counter + ": ( " + message.Subject + " )";
                                                                                    if (tempLog != null)
                                                                                    {
                                                                                        fastObjectListView1.RefreshObject(tempLog);
                                                                                    }
                                                                                }
                                                                            }
                                                                        );
                                                                    }
                                                                    else
                                                                    {
                                                                        if (message.Subject != null)
                                                                        {
                                                                            toolStripStatusL1.Text = "Saving Message " + i + "/" + counter + ": ( " + message.Subject + " )";
                                                                            if (tempLog != null)
                                                                            {
                                                                                fastObjectListView1.RefreshObject(tempLog);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    errormessage = ex.Message;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    errormessage = ex.Message;
                                                }
                                            }
                                        }
                                    }
                                }
                                finally
                                {
                                    // The store is released after each file, even when a folder or
                                    // message throws.
                                    if (data != null)
                                    {
                                        data.Dispose();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                errormessage = ex.Message;
                            }
                        }
                        // Cancellation takes precedence over errors. errormessage keeps only the
                        // last error, so one failed message is enough to mark the whole file
                        // Failed. A file with no FolderList keeps an empty error and is reported
                        // Completed.
                        sofList.Status = cancel_process ? "Cancelled" : (errormessage == "" ? "Completed" : "Failed: " + errormessage);
                    }
                    // The run counts as successful only if every file is "Completed". Files never
                    // reached after a cancel stay "Pending".
                    string endText = cancel_process ? "Saving process has been cancelled" : (sourceFileListData.All(s => s.Status == "Completed") ? "Saving process has been completed successfully" : "Saving process has been completed with errors");

                    if (buttonMigration.InvokeRequired)
                    {
                        buttonMigration.Invoke((MethodInvoker)delegate
                            {
                                objectListView1.RefreshObjects(sourceFileListData);
                                buttonMigration.Enabled = true;
                                objectListView1.Enabled = true;
                                checkBoxRootUpload.Enabled = true;

                                progressBar1.Value = 0;
                                buttonCancel.Text = "Exit";
                                toolStripStatusL1.Text = endText;
                            }
                        );
                    }
                    else
                    {
                        objectListView1.RefreshObjects(sourceFileListData);
                        buttonMigration.Enabled = true;
                        objectListView1.Enabled = true;
                        checkBoxRootUpload.Enabled = true;

                        progressBar1.Value = 0;
                        buttonCancel.Text = "Exit";
                        toolStripStatusL1.Text = endText;
                    }
                }
                catch
                {

                }
            }
        }

        List<savingLogProgress> MessageLog;
        savingLogProgress tempLog = null;

        private void ImportOffice365Server(string itemType, MapiMessage message)
        {
            try
            {
                if (CurrentFolder != null)
                {
                    try
                    {
                        // Both branches upload the item as mail.
                        if ((itemType == "IPF.Note") || (itemType == "IPM.Note"))
                        {
                            ImportMailItems(message);
                        }
                        else
                        {
                            ImportMailItems(message);
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
                else
                {
                    // Throwing here marks the message as failed instead of uploading it to
                    // whatever folder is currently selected.
                    throw new Exception("The folder could not be created on the server");
                }
            }
            catch
            {
                throw;
            }
        }

        private void ImportMailItems(MapiMessage message)
        {
            try
            {
                // The random hex suffix keeps concurrent or leftover temporary files from sharing
                // a name. It is drawn from a 32-bit space, so a name can repeat.
                string tempEml = tempPath + "\\temp" + GetFormNumber() + ".eml";
                message.Save(tempEml, SaveOptions.DefaultEml);
                try
                {
                    // The message is appended to the folder selected on the client, not to the
                    // CurrentFolder field. The temporary file is removed only after a successful
                    // append.
                    imapclientservices.AppendMessage(imapclientservices.CurrentFolder.Name, tempEml);
                    File.Delete(tempEml);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        public string GetFormNumber()
        {
            byte[] bytes = Guid.NewGuid().ToByteArray();
            // The 16 GUID bytes are folded into 32 bits by XOR-ing the four 4-byte words together.
            // The value is formatted as uppercase hex with no padding, so 0x1A2B gives "1A2B".
            uint number = BitConverter.ToUInt32(bytes, 0) ^ BitConverter.ToUInt32(bytes, 4) ^
            BitConverter.ToUInt32(bytes, 8) ^ BitConverter.ToUInt32(bytes, 12);

            return number.ToString("X");
        }

        private void buttonMigration_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripStatusL1.Text = "Please wait... Saving process in progress";
                // A new worker is created on each click. Completion is reported by LoadData
                // itself, not through RunWorkerCompleted.
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += new DoWorkEventHandler(LoadData);
                worker.RunWorkerAsync();
            }
            catch (Exception)
            {

            }

        }
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The button caption acts as the running-state flag. LoadData sets it to "Cancel" and
            // resets it to "Exit". Cancelling is checked between files, folders and messages, so
            // the current message still finishes.
            if (buttonCancel.Text == "Cancel")
            {
                cancel_process = true;
            }
            else
            {
                this.Close();
            }
        }
    }
}
