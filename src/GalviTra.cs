/*
 * Loads Outlook storage files picked in a browse dialog, walks each file's folder hierarchy on a
 * thread-pool thread, and fills six tree views (mail, contacts, calendar, notes, tasks, journal)
 * whose root node text is the file path. Selecting a node matches its path against the stored
 * folder records, reopens the owning file on a pool thread and lists that folder's message headers
 * while a modal progress window blocks the form. The scanningProcess flag, the shared OSTFilePath,
 * FolderList and currentFolderInfo fields and the callback window tie these steps together, so a
 * scan must finish before previews run. Checking a node cascades to its descendants.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using BrightIdeasSoftware;
using Guifreaks.NavigationBar;
using vSoftware;
using Task = System.Threading.Tasks.Task;

namespace GalviTra
{
	public partial class GalviTra : Form
	{
		/// <summary>
		/// True from the moment a scan is queued until ScanningSourceFiles finishes.
		/// PopulateTreeView builds trees only while it is set, and TreeMessagePreview ignores
		/// selections while it is set, so selection events raised as the trees fill do not start
		/// message loads.
		/// </summary>
		private bool scanningProcess = false;
		private bool abortProcess = false;
		/// <summary>
		/// Path of the storage file being worked on. PopulateTreeView sets it for each file and
		/// strips it from folder paths. TreeMessagePreview leaves it naming the file that owns the
		/// selected folder, and LoadSelectFolderData reopens that file.
		/// </summary>
		private string OSTFilePath = "";
		/// <summary>
		/// Temporary path taken from the browse dialog; in this form it is only handed on to the
		/// export dialog.
		/// </summary>
		private string tempPath = "";
		private string foldername = "";
		private string filename = "";
		/// <summary>
		/// Selected node path with the path of the file being searched removed, recomputed for each
		/// file TreeMessagePreview inspects.
		/// </summary>
		private string SelectedFolder = "";
		/// <summary>
		/// Container class of the folder last matched by TreeMessagePreview.
		/// </summary>
		private string folderClass = "";
		/// <summary>
		/// Progress window of the current scan. The scanning worker and PopulateTreeView report
		/// through it, and calling End on it closes the modal dialog opened by the open handler.
		/// </summary>
		private IProgressCallback callback = null;
		/// <summary>
		/// Folder record matched by TreeMessagePreview. LoadSelectFolderData reads its EntryId and
		/// stores the loaded headers back into it, so it must be set before that worker is queued.
		/// </summary>
		private clsFolderList currentFolderInfo = null;
		/// <summary>
		/// Folder list of the file currently being populated or searched, taken from a
		/// sourceFileList entry rather than built here.
		/// </summary>
		private List<clsFolderList> FolderList = null;
		/// <summary>
		/// One entry per file chosen in the browse dialog; ScanningSourceFiles gives each entry a
		/// fresh FolderList before walking it.
		/// </summary>
		private List<sourceFileList> sourceFileListData = new List<sourceFileList>();
		/// <summary>
		/// Per-kind collections filled by PopulateTreeView. Mail takes every folder with a
		/// container class, while the other five take only folders whose lowercase class contains
		/// their keyword, so the same folder record can sit in several of them.
		/// </summary>
		private List<clsFolderList> FolderListMail = new List<clsFolderList>();
		private List<clsFolderList> FolderListContact = new List<clsFolderList>();
		private List<clsFolderList> FolderListCalendar = new List<clsFolderList>();
		private List<clsFolderList> FolderListNotes = new List<clsFolderList>();
		private List<clsFolderList> FolderListTask = new List<clsFolderList>();
		private List<clsFolderList> FolderListJournal = new List<clsFolderList>();
		/// <summary>
		/// Header rows and extracted messages for the folder being loaded. TreeMessagePreview swaps
		/// in new lists before each load, and LoadSelectFolderData appends to both in the same
		/// order for each message it extracts.
		/// </summary>
		private List<ExMailHeaderClass> tempMessageHeaderList = new List<ExMailHeaderClass>();
		private List<MapiMessage> tempMessageList = new List<MapiMessage>();

		public GalviTra()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows the browse dialog modally and, unless it was cancelled, replaces the loaded file
		/// list, clears all six trees and starts a scan on a pool thread. The progress window opens
		/// modally after the work is queued, so the form stays blocked until ScanningSourceFiles
		/// calls End.
		/// </summary>
		private void toolStripButtonOpen_Click(object sender, EventArgs e)
		{
			BrowseLoadDialog browseLoadDialog = new BrowseLoadDialog();
			browseLoadDialog.ShowDialog();
			if (!browseLoadDialog.CancelProcess)
			{
				sourceFileListData = browseLoadDialog.sourceFileListData;
				tempPath = browseLoadDialog.EDBTempPath;
				// Every tree is cleared before the rescan because PopulateTreeView only adds
				// nodes; without this, nodes from earlier files would mix with the new ones.
				foreach (TreeView treeView in new TreeView[] { treeViewMails, treeViewContact, treeViewCalendar, treeViewNotes, treeViewTask, treeViewJournal })
				{
					treeView.Nodes.Clear();
				}
				ProgressWindow window = new ProgressWindow();
				window.Text = "Scanning Outlook Data File";
				callback = window;
				// Set before queueing so PopulateTreeView accepts work from the scan and previews
				// stay off until it ends.
				scanningProcess = true;
				ThreadPool.QueueUserWorkItem(ScanningSourceFiles, window);
				window.ShowDialog();
			}
		}

		/// <summary>
		/// Runs on a pool thread. For each file it builds a fresh folder list by walking the
		/// storage recursively, disposes the storage, then builds all six trees from that list. A
		/// failure on one file is reported in a message box on the UI thread, and the loop moves on
		/// to the next file.
		/// </summary>
		private void ScanningSourceFiles(object state)
		{
			foreach (sourceFileList item in sourceFileListData)
			{
				try
				{
					item.FolderList = new List<clsFolderList>();
					using (PersonalStorage personalStorage = PersonalStorage.FromFile(item.FilePath))
					{
						// This tree is never displayed. It gives each record a node whose FullPath
						// (the file path, then folder names joined by backslashes)
						// PopulateTreeView later compares with the visible nodes.
						TreeView folderTree = new TreeView();
						AddFolderList(item, personalStorage.RootFolder, folderTree.Nodes.Add(item.FilePath));
					}
					// "All" places every folder that has a container class into the mail tree; the
					// five calls after it filter by a class keyword.
					PopulateTreeView("All", treeViewMails, item);
					PopulateTreeView("contact", treeViewContact, item);
					PopulateTreeView("calendar", treeViewCalendar, item);
					PopulateTreeView("notes", treeViewNotes, item);
					PopulateTreeView("task", treeViewTask, item);
					PopulateTreeView("journal", treeViewJournal, item);
				}
				catch (Exception ex)
				{
					// Invoke is synchronous, so the worker waits until the message box is
					// dismissed before it scans the next file.
					Invoke(new MethodInvoker(() => MessageBox.Show(item.FilePath + ": " + ex.Message)));
				}
			}
			// Cleared only after every file is processed, so previews stay disabled until then.
			// End closes the progress dialog and returns control to the open handler.
			scanningProcess = false;
			callback.End();
		}

		/// <summary>
		/// Depth-first, pre-order walk: each subfolder is recorded before its own subfolders, so a
		/// parent's record comes before its children's in the list. FullPath is the file path
		/// followed by RetrieveFullPath, and TreeNode points into the hidden tree built by
		/// ScanningSourceFiles.
		/// </summary>
		private void AddFolderList(sourceFileList item, FolderInfo folderInfo, TreeNode treeNode)
		{
			foreach (FolderInfo subFolder in folderInfo.GetSubFolders())
			{
				// Reports the folder being visited. The bar is not stepped here because the total
				// is unknown until the walk ends.
				callback.SetText("Please wait - Scanning Folder [" + subFolder.DisplayName + "]");
				TreeNode subNode = treeNode.Nodes.Add(subFolder.DisplayName);
				item.FolderList.Add(new clsFolderList
				{
					folderInfo = subFolder,
					FullPath = item.FilePath + subFolder.RetrieveFullPath(),
					TreeNode = subNode
				});
				AddFolderList(item, subFolder, subNode);
			}
		}

		/// <summary>
		/// Collects IMAP login details and, on OK, opens the export dialog with the mail tree and
		/// the loaded files. The mailbox list holds only the login user name.
		/// </summary>
		private void toolStripButtonExport_Click(object sender, EventArgs e)
		{
			IMAPLoginDialog loginDialog = new IMAPLoginDialog();
			if (loginDialog.ShowDialog() == DialogResult.OK)
			{
				ExportToIMAPSERVER exportToIMAPSERVER = new ExportToIMAPSERVER();
				exportToIMAPSERVER.imapclientservices = loginDialog.imapclientservices;
				exportToIMAPSERVER.MailBoxList = new List<string> { loginDialog.UserName };
				exportToIMAPSERVER.defaultusername = loginDialog.UserName;
				exportToIMAPSERVER.treeView = treeViewMails;
				exportToIMAPSERVER.sourceFileListData = sourceFileListData;
				exportToIMAPSERVER.tempPath = tempPath;
				exportToIMAPSERVER.SoftwareAs = "Demo";
				exportToIMAPSERVER.ShowDialog();
			}
		}

		/// <summary>
		/// Pool-thread worker queued by TreeMessagePreview. It reopens the file named by
		/// OSTFilePath, finds the selected folder by EntryId, extracts each message and records a
		/// header row. Failures are swallowed per message while the bar still steps, so a folder of
		/// 10 messages where 2 fail ends at 10 of 10 with 8 rows.
		/// </summary>
		private void LoadSelectFolderData(object state)
		{
			ProgressWindow window = (ProgressWindow)state;
			try
			{
				using (PersonalStorage personalStorage = PersonalStorage.FromFile(OSTFilePath))
				{
					FolderInfo folderInfo = personalStorage.GetFolderById(currentFolderInfo.folderInfo.EntryId);
					List<MessageInfo> messageInfoList = folderInfo.GetContents(true);
					// The range is set only once the contents are read, because the count is not
					// known before.
					window.Begin(0, messageInfoList.Count);
					int i = 0;
					foreach (MessageInfo messageInfo in messageInfoList)
					{
						try
						{
							MapiMessage message = personalStorage.ExtractMessage(messageInfo);
							tempMessageList.Add(message);
							tempMessageHeaderList.Add(new ExMailHeaderClass
							{
								From = message.SenderName,
								To = message.DisplayTo,
								Subject = message.Subject,
								Date = message.DeliveryTime
							});
							window.SetText("Loading Message [" + message.Subject + "]");
						}
						catch
						{
						}
						// Stepped outside the inner try so that skipped messages still advance the
						// bar.
						window.StepTo(++i);
					}
				}
			}
			catch
			{
			}
			try
			{
				// The list view and the folder record are updated on the UI thread. Storing the
				// header list on currentFolderInfo keeps the rows with that folder record.
				Invoke(new MethodInvoker(() =>
				{
					fastObjectListView1.AddObjects(tempMessageHeaderList);
					currentFolderInfo.MessageHeaderList = tempMessageHeaderList;
				}));
			}
			catch
			{
			}
			// End runs after the UI update, so the modal window in TreeMessagePreview closes only
			// after rows are added. It also runs when opening the file fails, since that exception
			// is swallowed above.
			window.End();
		}

		/// <summary>
		/// Maps a container class to an image index by lowercase substring, checked in the order
		/// contact, appointment, stickynote, task, journal, with the first match winning; null or
		/// empty gives 0. For example "IPF.Appointment" becomes "ipf.appointment" and returns 2,
		/// while "IPF.Note" matches nothing and returns 0.
		/// </summary>
		private int GetImageIndex(string folderName, string containerClass)
		{
			string folderKind = string.IsNullOrEmpty(containerClass) ? "" : containerClass.ToLower();
			if (folderKind.Contains("contact"))
			{
				return 1;
			}
			else if (folderKind.Contains("appointment"))
			{
				return 2;
			}
			else if (folderKind.Contains("stickynote"))
			{
				return 3;
			}
			else if (folderKind.Contains("task"))
			{
				return 4;
			}
			else if (folderKind.Contains("journal"))
			{
				return 5;
			}
			return 0;
		}

		/// <summary>
		/// Recursively sets every descendant to the given state. Each assignment raises AfterCheck
		/// for that child as well, so the handler runs again beneath it with the same value, which
		/// leaves the final states unchanged.
		/// </summary>
		private void CheckChildNodes(TreeNode treeNode, bool nodeChecked)
		{
			foreach (TreeNode childNode in treeNode.Nodes)
			{
				childNode.Checked = nodeChecked;
				CheckChildNodes(childNode, nodeChecked);
			}
		}

		/// <summary>
		/// Builds one tree view from a file's folder list, placing the records whose container
		/// class fits FolderCls and adding them to the matching per-kind collection. Called off the
		/// UI thread, it runs the whole build through MailFrom.Invoke, which blocks the caller
		/// until it is done. Otherwise it runs inline with the same logic plus a 50 ms pause per
		/// folder. Nothing happens unless scanningProcess is set.
		/// </summary>
		private void PopulateTreeView(string FolderCls, TreeView treeView, sourceFileList folList)
		{
			try
			{
				// When called from ScanningSourceFiles this is true, so the block below runs on
				// the UI thread while the pool thread waits.
				if (MailFrom.InvokeRequired)
				{
					MailFrom.Invoke(new MethodInvoker(() =>
					{
						// Checked inside the delegate so the build is skipped if no scan is
						// running or no file entry was passed.
						if (scanningProcess == true && folList != null)
						{
							try
							{
								// These fields are overwritten on each call, so after a scan they
								// describe the last file processed.
								OSTFilePath = folList.FilePath;
								FolderList = folList.FolderList;
								// The root node's text is the file path, so the FullPath of each
								// visible node starts with the same text as the folder records'
								// paths.
								var treeNode1 = treeView.Nodes.Add(OSTFilePath);

								// Folder paths are split on backslash and node keys are joined
								// with it. This matches the TreeView path separator, so node
								// FullPath values can line up with record paths.
								char separator = '\\';
								if (FolderList != null)
								{
									int i = 0;
									try
									{
										if (callback != null)
										{
											// The bar runs from 0 to the folder count. Each folder
											// steps it before its own work, so 5 folders step it
											// to 0, 1, 2, 3 and 4.
											callback.Begin(0, FolderList.Count);
										}
									}
									catch
									{
									}

									foreach (clsFolderList folderList in FolderList)
									{

										try
										{
											if (callback != null)
											{
												// Shows the folder path relative to the file.
												callback.SetText("Please wait - Build Folder Tree [" + folderList.FullPath.Replace(OSTFilePath, "") + "]");
												callback.StepTo(i);
												i++;
											}
										}
										catch
										{
										}

										try
										{
											// All mode: every record with a non-empty container
											// class is placed, whatever its kind.
											if (FolderCls == "All")
											{
												string folderName = "";
												TreeNode parentNode = null;
												var folderpath = folderList.FullPath;
												if (folderpath != null)
												{
													if (!string.IsNullOrEmpty(folderList.folderInfo.ContainerClass))
													{

														try
														{
															// This is the same object as the list entry, so
															// FullPath and TreeNode changes here show through
															// FolderList and every per-kind collection holding
															// it.
															clsFolderList child = folderList;
															child.FullPath = folderpath;
															// Strips the file path, leaving the folder part. For
															// a remainder such as \Top\Inbox the split yields an
															// empty piece, Top and Inbox; the empty piece is
															// skipped, and folderName grows to Top\ and then
															// Top\Inbox\.
															folderpath = folderpath.Replace(OSTFilePath, "");
															if (!string.IsNullOrEmpty(folderpath))
															{
																var paths = folderpath.Split(separator);
																foreach (var tn in paths)
																{
																	try
																	{
																		if (tn != "")
																		{

																			try
																			{
																				// Cumulative key with a trailing separator, so each
																				// node's key is its whole relative path. Sibling
																				// folders with the same name under different parents
																				// therefore get different keys.
																				folderName = folderName + tn + separator.ToString();
																				// The icon comes from the record's own class, so
																				// intermediate nodes created on its behalf get its
																				// icon too.
																				var nodeIndex = GetImageIndex(tn, folderList.folderInfo.ContainerClass);
																				// Searches the whole subtree under the file root by
																				// key. A hit means an earlier record already created
																				// this level, and the walk just descends into it.
																				var findNode = treeNode1.Nodes.Find(folderName, true);
																				if (findNode.Length == 0)
																				{
																					if (parentNode == null)
																					{
																						// The first level not yet present hangs off the file
																						// root.
																						parentNode = treeNode1.Nodes.Add(folderName, tn, nodeIndex, nodeIndex);
																						// When the new node's path equals the path of the
																						// record's hidden-tree node, the record is repointed
																						// to this visible node. Because parents come before
																						// children in the list, a folder's own last level is
																						// normally new when its record is processed, so this
																						// test is met at that level.
																						if (child.TreeNode.FullPath == parentNode.FullPath)
																						{
																							child.TreeNode = parentNode;
																						}
																					}
																					else
																					{
																						// Deeper levels not yet present hang off the level
																						// just placed or found.
																						parentNode = parentNode.Nodes.Add(folderName, tn, nodeIndex, nodeIndex);
																						if (child.TreeNode.FullPath == parentNode.FullPath)
																						{
																							// The six trees are built in turn from the same
																							// records, so TreeNode ends on the node in the last
																							// tree that created one for this path.
																							child.TreeNode = parentNode;
																						}
																					}

																				}
																				else
																				{

																					// An existing level is descended into without
																					// changing the record's TreeNode. Find can return
																					// several matches, and the first one is taken.
																					parentNode = findNode[0];
																				}
																			}
																			catch
																			{

																			}





																		}
																	}
																	catch
																	{
																	}
																}
															}


															// Added even when the remainder is empty and no node
															// was created for it.
															FolderListMail.Add(child);
														}
														catch
														{
														}



													}

												}
											}
											else if (FolderCls == "contact")
											{
												// Contact branch: the same node building as All,
												// limited to records whose lowercase class contains
												// "contact". Ancestor folders of other kinds still
												// appear, as intermediate nodes created from the
												// path.
												string folderName = "";
												TreeNode parentNode = null;
												var folderpath = folderList.FullPath;
												if (folderpath != null)
												{
													try
													{
														if (!string.IsNullOrEmpty(folderList.folderInfo.ContainerClass) && folderList.folderInfo.ContainerClass.ToLower().Contains("contact"))
														{

															try
															{
																clsFolderList child = folderList;
																child.FullPath = folderpath;
																folderpath = folderpath.Replace(OSTFilePath, "");
																if (!string.IsNullOrEmpty(folderpath))
																{
																	var paths = folderpath.Split(separator);
																	foreach (var tn in paths)
																	{
																		if (tn != "")
																		{
																			try
																			{
																				// Key is the relative path so far with a trailing
																				// backslash, as in the All branch.
																				folderName = folderName + tn + separator.ToString();
																				var nodeIndex = GetImageIndex(tn, folderList.folderInfo.ContainerClass);
																				var findNode = treeNode1.Nodes.Find(folderName, true);
																				if (findNode.Length == 0)
																				{
																					if (parentNode == null)
																					{
																						parentNode = treeNode1.Nodes.Add(folderName, tn, nodeIndex, nodeIndex);
																						if (child.TreeNode.FullPath == parentNode.FullPath)
																						{
																							child.TreeNode = parentNode;
																						}
																					}
																					else
																					{
																						parentNode = parentNode.Nodes.Add(folderName, tn, nodeIndex, nodeIndex);
																						if (child.TreeNode.FullPath == parentNode.FullPath)
																						{
																							child.TreeNode = parentNode;
																						}
																					}

																				}
																				else
																				{

																					parentNode = findNode[0];
																				}
																			}
																			catch
																			{

																			}

																		}
																	}

																}


																// Only contact records reach this collection.
																FolderListContact.Add(child);
															}
															catch
															{
															}
														}

													}
													catch
													{
													}


												}
											}
											else if (FolderCls == "calendar")
											{
												// Calendar branch: keeps records whose lowercase
												// class contains "appointment" and otherwise builds
												// nodes exactly as the contact branch does.
												string folderName = "";
												TreeNode parentNode = null;
												var folderpath = folderList.FullPath;
												if (folderpath != null)
												{
													try
													{
														if (!string.IsNullOrEmpty(folderList.folderInfo.ContainerClass) && folderList.folderInfo.ContainerClass.ToLower().Contains("appointment"))
														{

															try
															{
																clsFolderList child = folderList;
																child.FullPath = folderpath;
																folderpath = folderpath.Replace(OSTFilePath, "");
																if (!string.IsNullOrEmpty(folderpath))
																{
																	var paths = folderpath.Split(separator);
																	foreach (var tn in paths)
																	{
																		if (tn != "")
																		{

																			try
																			{
																				folderName = folderName + tn + separator.ToString();
																				var nodeIndex = GetImageIndex(tn, folderList.folderInfo.ContainerClass);
																				var findNode = treeNode1.Nodes.Find(folderName, true);
																				if (findNode.Length == 0)
																				{
																					if (parentNode == null)
																					{
																						parentNode = treeNode1.Nodes.Add(folderName, tn, nodeIndex, nodeIndex);
																						if (child.TreeNode.FullPath == parentNode.FullPath)
																						{
																							child.TreeNode = parentNode;
																						}
																					}
																					else
																					{
																						parentNode = parentNode.Nodes.Add(folderName, tn, nodeIndex, nodeIndex);
																						if (child.TreeNode.FullPath == parentNode.FullPath)
																						{
																							child.TreeNode = parentNode;
																						}
																					}

																				}
																				else
																				{

																					parentNode = findNode[0];
																				}
																			}
																			catch
																			{

																			}




																		}
																	}

																}


																// Only appointment-class records reach this
																// collection.
																FolderListCalendar.Add(child);
															}
															catch
															{
															}
														}

													}
													catch
													{
													}


												}
											}
											else if (FolderCls == "notes")
											{
												// Notes branch: keeps records whose lowercase class
												// contains "stickynote".
												string folderName = "";
												TreeNode parentNode = null;
												var folderpath = folderList.FullPath;
												if (folderpath != null)
												{
													try
													{
														if (!string.IsNullOrEmpty(folderList.folderInfo.ContainerClass) && folderList.folderInfo.ContainerClass.ToLower().Contains("stickynote"))
														{
															try
															{
																clsFolderList child = folderList;
																child.FullPath = folderpath;
																folderpath = folderpath.Replace(OSTFilePath, "");
																if (!string.IsNullOrEmpty(folderpath))
																{
																	var paths = folderpath.Split(separator);
																	foreach (var tn in paths)
																	{
																		try
																		{
																			if (tn != "")
																			{
																				folderName = folderName + tn + separator.ToString();
																				var nodeIndex = GetImageIndex(tn, folderList.folderInfo.ContainerClass);
																				var findNode = treeNode1.Nodes.Find(folderName, true);
																				if (findNode.Length == 0)
																				{
																					if (parentNode == null)
																					{
																						parentNode = treeNode1.Nodes.Add(folderName, tn, nodeIndex, nodeIndex);
																						if (child.TreeNode.FullPath == parentNode.FullPath)
																						{
																							child.TreeNode = parentNode;
																						}
																					}
																					else
																					{
																						parentNode = parentNode.Nodes.Add(folderName, tn, nodeIndex, nodeIndex);
																						if (child.TreeNode.FullPath == parentNode.FullPath)
																						{
																							child.TreeNode = parentNode;
																						}
																					}

																				}
																				else
																				{

																					parentNode = findNode[0];
																				}




																			}
																		}
																		catch
																		{
																		}
																	}

																}


																// Only sticky-note-class records reach this
																// collection.
																FolderListNotes.Add(child);
															}
															catch
															{
															}
														}

													}
													catch
													{
													}


												}
											}
											else if (FolderCls == "task")
											{
												// Task branch: keeps records whose lowercase class
												// contains "task".
												string folderName = "";
												TreeNode parentNode = null;
												var folderpath = folderList.FullPath;
												if (folderpath != null)
												{
													try
													{
														if (!string.IsNullOrEmpty(folderList.folderInfo.ContainerClass) && folderList.folderInfo.ContainerClass.ToLower().Contains("task"))
														{
															try
															{
																clsFolderList child = folderList;
																child.FullPath = folderpath;
																folderpath = folderpath.Replace(OSTFilePath, "");
																if (!string.IsNullOrEmpty(folderpath))
																{
																	var paths = folderpath.Split(separator);
																	foreach (var tn in paths)
																	{
																		if (tn != "")
																		{
																			try
																			{
																				folderName = folderName + tn + separator.ToString();
																				var nodeIndex = GetImageIndex(tn, folderList.folderInfo.ContainerClass);
																				var findNode = treeNode1.Nodes.Find(folderName, true);
																				if (findNode.Length == 0)
																				{
																					if (parentNode == null)
																					{
																						parentNode = treeNode1.Nodes.Add(folderName, tn, nodeIndex, nodeIndex);
																						if (child.TreeNode.FullPath == parentNode.FullPath)
																						{
																							child.TreeNode = parentNode;
																						}
																					}
																					else
																					{
																						parentNode = parentNode.Nodes.Add(folderName, tn, nodeIndex, nodeIndex);
																						if (child.TreeNode.FullPath == parentNode.FullPath)
																						{
																							child.TreeNode = parentNode;
																						}
																					}

																				}
																				else
																				{

																					parentNode = findNode[0];
																				}
																			}
																			catch
																			{

																			}



																		}
																	}

																}


																// Only task-class records reach this collection.
																FolderListTask.Add(child);
															}
															catch
															{
															}
														}

													}
													catch
													{
													}


												}
											}
											else if (FolderCls == "journal")
											{
												// Journal branch: keeps records whose lowercase
												// class contains "journal".
												string folderName = "";
												TreeNode parentNode = null;
												var folderpath = folderList.FullPath;
												if (folderpath != null)
												{
													try
													{
														if (!string.IsNullOrEmpty(folderList.folderInfo.ContainerClass) && folderList.folderInfo.ContainerClass.ToLower().Contains("journal"))
														{
															try
															{
																clsFolderList child = folderList;
																child.FullPath = folderpath;
																folderpath = folderpath.Replace(OSTFilePath, "");
																if (!string.IsNullOrEmpty(folderpath))
																{
																	var paths = folderpath.Split(separator);
																	foreach (var tn in paths)
																	{
																		if (tn != "")
																		{
																			try
																			{
																				folderName = folderName + tn + separator.ToString();
																				var nodeIndex = GetImageIndex(tn, folderList.folderInfo.ContainerClass);
																				var findNode = treeNode1.Nodes.Find(folderName, true);
																				if (findNode.Length == 0)
																				{
																					if (parentNode == null)
																					{
																						parentNode = treeNode1.Nodes.Add(folderName, tn, nodeIndex, nodeIndex);
																						if (child.TreeNode.FullPath == parentNode.FullPath)
																						{
																							child.TreeNode = parentNode;
																						}
																					}
																					else
																					{
																						parentNode = parentNode.Nodes.Add(folderName, tn, nodeIndex, nodeIndex);
																						if (child.TreeNode.FullPath == parentNode.FullPath)
																						{
																							child.TreeNode = parentNode;
																						}
																					}

																				}
																				else
																				{

																					parentNode = findNode[0];
																				}
																			}
																			catch
																			{

																			}

																		}
																	}

																}


																// Only journal-class records reach this collection.
																FolderListJournal.Add(child);
															}
															catch
															{
															}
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

									}
								}
							}
							catch
							{
							}
						}

						return;
					}));
				}
				else
				{
					// Inline path, taken when the caller is already on the UI thread. It repeats
					// the logic of the invoked block above.
					if (scanningProcess == true && folList != null)
					{
						try
						{
							OSTFilePath = folList.FilePath;
							FolderList = folList.FolderList;
							// Each call adds a new root for the file, so building the same file
							// twice into one tree gives two roots.
							var treeNode1 = treeView.Nodes.Add(OSTFilePath);

							char separator = '\\';
							if (FolderList != null)
							{
								int i = 0;
								try
								{
									if (callback != null)
									{
										// Same progress range as in the invoked block: 0 to the
										// folder count.
										callback.Begin(0, FolderList.Count);
									}
								}
								catch
								{
								}

								foreach (clsFolderList folderList in FolderList)
								{

									try
									{
										if (callback != null)
										{
											// Pauses 50 ms per folder before reporting progress; a
											// file with 200 folders adds about 10 seconds to each
											// tree built this way.
											Thread.Sleep(50);
											callback.SetText("Please wait - Build Folder Tree [" + folderList.FullPath.Replace(OSTFilePath, "") + "]");
											callback.StepTo(i);
											i++;
										}
									}
									catch
									{
									}

									try
									{
										// All mode, inline: every record with a container class is
										// placed in the tree passed in.
										if (FolderCls == "All")
										{
											string folderName = "";
											TreeNode parentNode = null;
											var folderpath = folderList.FullPath;
											if (folderpath != null)
											{
												if (!string.IsNullOrEmpty(folderList.folderInfo.ContainerClass))
												{

													try
													{
														// The same record object is shared with FolderList
														// and the per-kind collections.
														clsFolderList child = folderList;
														child.FullPath = folderpath;
														folderpath = folderpath.Replace(OSTFilePath, "");
														if (!string.IsNullOrEmpty(folderpath))
														{
															var paths = folderpath.Split(separator);
															foreach (var tn in paths)
															{
																try
																{
																	if (tn != "")
																	{

																		try
																		{
																			// Cumulative key such as Top\ and then Top\Inbox\,
																			// unique per relative path.
																			folderName = folderName + tn + separator.ToString();
																			var nodeIndex = GetImageIndex(tn, folderList.folderInfo.ContainerClass);
																			// A key found anywhere under the file root means
																			// this level already exists.
																			var findNode = treeNode1.Nodes.Find(folderName, true);
																			if (findNode.Length == 0)
																			{
																				if (parentNode == null)
																				{
																					parentNode = treeNode1.Nodes.Add(folderName, tn, nodeIndex, nodeIndex);
																					// Repoints the record to the visible node when the
																					// paths agree.
																					if (child.TreeNode.FullPath == parentNode.FullPath)
																					{
																						child.TreeNode = parentNode;
																					}
																				}
																				else
																				{
																					parentNode = parentNode.Nodes.Add(folderName, tn, nodeIndex, nodeIndex);
																					if (child.TreeNode.FullPath == parentNode.FullPath)
																					{
																						child.TreeNode = parentNode;
																					}
																				}

																			}
																			else
																			{

																				// Descends into the existing level.
																				parentNode = findNode[0];
																			}
																		}
																		catch
																		{

																		}





																	}
																}
																catch
																{
																}
															}
														}


														// Every record that passes the class check is
														// collected, even one whose relative path was empty.
														FolderListMail.Add(child);
													}
													catch
													{
													}



												}

											}
										}
										else if (FolderCls == "contact")
										{
											// Inline contact branch, filtered on "contact".
											string folderName = "";
											TreeNode parentNode = null;
											var folderpath = folderList.FullPath;
											if (folderpath != null)
											{
												try
												{
													if (!string.IsNullOrEmpty(folderList.folderInfo.ContainerClass) && folderList.folderInfo.ContainerClass.ToLower().Contains("contact"))
													{

														try
														{
															clsFolderList child = folderList;
															child.FullPath = folderpath;
															folderpath = folderpath.Replace(OSTFilePath, "");
															if (!string.IsNullOrEmpty(folderpath))
															{
																var paths = folderpath.Split(separator);
																foreach (var tn in paths)
																{
																	if (tn != "")
																	{
																		try
																		{
																			folderName = folderName + tn + separator.ToString();
																			var nodeIndex = GetImageIndex(tn, folderList.folderInfo.ContainerClass);
																			var findNode = treeNode1.Nodes.Find(folderName, true);
																			if (findNode.Length == 0)
																			{
																				if (parentNode == null)
																				{
																					parentNode = treeNode1.Nodes.Add(folderName, tn, nodeIndex, nodeIndex);
																					if (child.TreeNode.FullPath == parentNode.FullPath)
																					{
																						child.TreeNode = parentNode;
																					}
																				}
																				else
																				{
																					parentNode = parentNode.Nodes.Add(folderName, tn, nodeIndex, nodeIndex);
																					if (child.TreeNode.FullPath == parentNode.FullPath)
																					{
																						child.TreeNode = parentNode;
																					}
																				}

																			}
																			else
																			{

																				parentNode = findNode[0];
																			}
																		}
																		catch
																		{

																		}

																	}
																}

															}


															FolderListContact.Add(child);
														}
														catch
														{
														}
													}

												}
												catch
												{
												}


											}
										}
										else if (FolderCls == "calendar")
										{
											// Inline calendar branch, filtered on "appointment".
											string folderName = "";
											TreeNode parentNode = null;
											var folderpath = folderList.FullPath;
											if (folderpath != null)
											{
												try
												{
													if (!string.IsNullOrEmpty(folderList.folderInfo.ContainerClass) && folderList.folderInfo.ContainerClass.ToLower().Contains("appointment"))
													{

														try
														{
															clsFolderList child = folderList;
															child.FullPath = folderpath;
															folderpath = folderpath.Replace(OSTFilePath, "");
															if (!string.IsNullOrEmpty(folderpath))
															{
																var paths = folderpath.Split(separator);
																foreach (var tn in paths)
																{
																	if (tn != "")
																	{

																		try
																		{
																			folderName = folderName + tn + separator.ToString();
																			var nodeIndex = GetImageIndex(tn, folderList.folderInfo.ContainerClass);
																			var findNode = treeNode1.Nodes.Find(folderName, true);
																			if (findNode.Length == 0)
																			{
																				if (parentNode == null)
																				{
																					parentNode = treeNode1.Nodes.Add(folderName, tn, nodeIndex, nodeIndex);
																					if (child.TreeNode.FullPath == parentNode.FullPath)
																					{
																						child.TreeNode = parentNode;
																					}
																				}
																				else
																				{
																					parentNode = parentNode.Nodes.Add(folderName, tn, nodeIndex, nodeIndex);
																					if (child.TreeNode.FullPath == parentNode.FullPath)
																					{
																						child.TreeNode = parentNode;
																					}
																				}

																			}
																			else
																			{

																				parentNode = findNode[0];
																			}
																		}
																		catch
																		{

																		}




																	}
																}

															}


															FolderListCalendar.Add(child);
														}
														catch
														{
														}
													}

												}
												catch
												{
												}


											}
										}
										else if (FolderCls == "notes")
										{
											// Inline notes branch, filtered on "stickynote".
											string folderName = "";
											TreeNode parentNode = null;
											var folderpath = folderList.FullPath;
											if (folderpath != null)
											{
												try
												{
													if (!string.IsNullOrEmpty(folderList.folderInfo.ContainerClass) && folderList.folderInfo.ContainerClass.ToLower().Contains("stickynote"))
													{
														try
														{
															clsFolderList child = folderList;
															child.FullPath = folderpath;
															folderpath = folderpath.Replace(OSTFilePath, "");
															if (!string.IsNullOrEmpty(folderpath))
															{
																var paths = folderpath.Split(separator);
																foreach (var tn in paths)
																{
																	try
																	{
																		if (tn != "")
																		{
																			folderName = folderName + tn + separator.ToString();
																			var nodeIndex = GetImageIndex(tn, folderList.folderInfo.ContainerClass);
																			var findNode = treeNode1.Nodes.Find(folderName, true);
																			if (findNode.Length == 0)
																			{
																				if (parentNode == null)
																				{
																					parentNode = treeNode1.Nodes.Add(folderName, tn, nodeIndex, nodeIndex);
																					if (child.TreeNode.FullPath == parentNode.FullPath)
																					{
																						child.TreeNode = parentNode;
																					}
																				}
																				else
																				{
																					parentNode = parentNode.Nodes.Add(folderName, tn, nodeIndex, nodeIndex);
																					if (child.TreeNode.FullPath == parentNode.FullPath)
																					{
																						child.TreeNode = parentNode;
																					}
																				}

																			}
																			else
																			{

																				parentNode = findNode[0];
																			}




																		}
																	}
																	catch
																	{
																	}
																}

															}


															FolderListNotes.Add(child);
														}
														catch
														{
														}
													}

												}
												catch
												{
												}


											}
										}
										else if (FolderCls == "task")
										{
											// Inline task branch, filtered on "task".
											string folderName = "";
											TreeNode parentNode = null;
											var folderpath = folderList.FullPath;
											if (folderpath != null)
											{
												try
												{
													if (!string.IsNullOrEmpty(folderList.folderInfo.ContainerClass) && folderList.folderInfo.ContainerClass.ToLower().Contains("task"))
													{
														try
														{
															clsFolderList child = folderList;
															child.FullPath = folderpath;
															folderpath = folderpath.Replace(OSTFilePath, "");
															if (!string.IsNullOrEmpty(folderpath))
															{
																var paths = folderpath.Split(separator);
																foreach (var tn in paths)
																{
																	if (tn != "")
																	{
																		try
																		{
																			folderName = folderName + tn + separator.ToString();
																			var nodeIndex = GetImageIndex(tn, folderList.folderInfo.ContainerClass);
																			var findNode = treeNode1.Nodes.Find(folderName, true);
																			if (findNode.Length == 0)
																			{
																				if (parentNode == null)
																				{
																					parentNode = treeNode1.Nodes.Add(folderName, tn, nodeIndex, nodeIndex);
																					if (child.TreeNode.FullPath == parentNode.FullPath)
																					{
																						child.TreeNode = parentNode;
																					}
																				}
																				else
																				{
																					parentNode = parentNode.Nodes.Add(folderName, tn, nodeIndex, nodeIndex);
																					if (child.TreeNode.FullPath == parentNode.FullPath)
																					{
																						child.TreeNode = parentNode;
																					}
																				}

																			}
																			else
																			{

																				parentNode = findNode[0];
																			}
																		}
																		catch
																		{

																		}



																	}
																}

															}


															FolderListTask.Add(child);
														}
														catch
														{
														}
													}

												}
												catch
												{
												}


											}
										}
										else if (FolderCls == "journal")
										{
											// Inline journal branch, filtered on "journal".
											string folderName = "";
											TreeNode parentNode = null;
											var folderpath = folderList.FullPath;
											if (folderpath != null)
											{
												try
												{
													if (!string.IsNullOrEmpty(folderList.folderInfo.ContainerClass) && folderList.folderInfo.ContainerClass.ToLower().Contains("journal"))
													{
														try
														{
															clsFolderList child = folderList;
															child.FullPath = folderpath;
															folderpath = folderpath.Replace(OSTFilePath, "");
															if (!string.IsNullOrEmpty(folderpath))
															{
																var paths = folderpath.Split(separator);
																foreach (var tn in paths)
																{
																	if (tn != "")
																	{
																		try
																		{
																			folderName = folderName + tn + separator.ToString();
																			var nodeIndex = GetImageIndex(tn, folderList.folderInfo.ContainerClass);
																			var findNode = treeNode1.Nodes.Find(folderName, true);
																			if (findNode.Length == 0)
																			{
																				if (parentNode == null)
																				{
																					parentNode = treeNode1.Nodes.Add(folderName, tn, nodeIndex, nodeIndex);
																					if (child.TreeNode.FullPath == parentNode.FullPath)
																					{
																						child.TreeNode = parentNode;
																					}
																				}
																				else
																				{
																					parentNode = parentNode.Nodes.Add(folderName, tn, nodeIndex, nodeIndex);
																					if (child.TreeNode.FullPath == parentNode.FullPath)
																					{
																						child.TreeNode = parentNode;
																					}
																				}

																			}
																			else
																			{

																				parentNode = findNode[0];
																			}
																		}
																		catch
																		{

																		}

																	}
																}

															}


															FolderListJournal.Add(child);
														}
														catch
														{
														}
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

								}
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
		}

		/// <summary>
		/// Finds the folder record for a selected node and loads its messages. It searches each
		/// loaded file in order, setting OSTFilePath and FolderList to that file, and stops at the
		/// first record whose FullPath equals the node's FullPath, leaving OSTFilePath naming the
		/// owning file. Nothing loads while a scan runs, for a null node, or when no record
		/// matches.
		/// </summary>
		private void TreeMessagePreview(TreeNode node)
		{

			if (scanningProcess == false)
			{
				try
				{
					if (node != null)
					{
						var folderpath = "";
						foldername = "";
                        folderpath = node.FullPath;

                        // Reset first so that a failed search leaves no record from an earlier
                        // selection.
                        currentFolderInfo = null;
						try
						{
							foreach (var item in sourceFileListData)
							{
								OSTFilePath = filename = item.FilePath;
								FolderList = item.FolderList;
								// The node path with this file's path removed.
								SelectedFolder = folderpath.Replace(filename, "");
                                if (FolderList != null)
                                {
									foreach (var Folder in FolderList)
									{
										// Record paths are the file path plus RetrieveFullPath,
										// and node paths are the file-path root plus
										// backslash-joined names, so a match needs the two forms
										// to agree exactly.
										if (Folder.FullPath == node.FullPath)
										{
											currentFolderInfo = Folder;
											break;
										}
									}

									// Stops at the first file that owns a match, so OSTFilePath is
									// not moved on to a later file.
									if (currentFolderInfo != null)
									{
										break;
									}
								}


                            }
                        }
						catch
						{
						}


						if (currentFolderInfo != null)
						{
							// Clears the previous folder's rows before the load fills new ones.
							fastObjectListView1.ClearObjects();
							folderClass = currentFolderInfo.folderInfo.ContainerClass;

							// Fresh lists, so the list stored on the previous folder record is not
							// appended to.
							tempMessageHeaderList = new List<ExMailHeaderClass>();
							tempMessageList = new List<MapiMessage>();
							// Clearing the cached list sends control into the load branch below,
							// so every selection rereads the folder from the file.
							currentFolderInfo.MessageHeaderList = null;
							if (currentFolderInfo.MessageHeaderList == null)
							{
								ProgressWindow window1 = new ProgressWindow();
								window1.Text = "Loading Message :- " + currentFolderInfo.folderInfo.DisplayName;
								// The worker is queued before the modal window opens; ShowDialog
								// returns when the worker calls End.
								ThreadPool.QueueUserWorkItem(LoadSelectFolderData, window1);
								window1.ShowDialog();
							}
							else
							{
								// Navigation is disabled while cached rows are added to the list.
								naviBar1.Enabled = false;
								fastObjectListView1.AddObjects(currentFolderInfo.MessageHeaderList);
								naviBar1.Enabled = true;
							}
						}
					}
				}
				catch (Exception ex)
				{

					// Errors from the list view or the dialog reach here and are shown to the
					// user.
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Every AfterSelect handler sends its own tree's selected node to TreeMessagePreview and
		/// shows any exception in a message box.
		/// </summary>
		private void treeViewCalendar_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				abortProcess = false;
				var selectedTreeNode = treeViewCalendar.SelectedNode;
				TreeMessagePreview(selectedTreeNode);
			}
			catch (Exception ex)
			{

				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Same as the calendar handler, for the contact tree.
		/// </summary>
		private void treeViewContact_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				abortProcess = false;
				var selectedTreeNode = treeViewContact.SelectedNode;
				TreeMessagePreview(selectedTreeNode);
			}
			catch (Exception ex)
			{

				MessageBox.Show(ex.Message);
			}

		}

		/// <summary>
		/// Same as the calendar handler, for the journal tree.
		/// </summary>
		private void treeViewJournal_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				abortProcess = false;
				var selectedTreeNode = treeViewJournal.SelectedNode;
				TreeMessagePreview(selectedTreeNode);
			}
			catch (Exception ex)
			{

				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Same as the calendar handler, for the mail tree, which holds every folder with a
		/// container class.
		/// </summary>
		private void treeViewMails_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				abortProcess = false;
				var selectedTreeNode = treeViewMails.SelectedNode;
				TreeMessagePreview(selectedTreeNode);
			}
			catch (Exception ex)
			{

				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Same as the calendar handler, for the notes tree.
		/// </summary>
		private void treeViewNotes_AfterSelect(object sender, TreeViewEventArgs e)
		{

			try
			{
				abortProcess = false;
				var selectedTreeNode = treeViewNotes.SelectedNode;
				TreeMessagePreview(selectedTreeNode);
			}
			catch (Exception ex)
			{

				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Same as the calendar handler, for the task tree.
		/// </summary>
		private void treeViewTask_AfterSelect(object sender, TreeViewEventArgs e)
		{

			try
			{
				abortProcess = false;
				var selectedTreeNode = treeViewTask.SelectedNode;
				TreeMessagePreview(selectedTreeNode);
			}
			catch (Exception ex)
			{

				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// Pushes the node's new check state to all its descendants with repainting suspended
		/// between BeginUpdate and EndUpdate. Both branches pass the node's own state.
		/// </summary>
		private void treeViewCalendar_AfterCheck(object sender, TreeViewEventArgs e)
		{
			treeViewCalendar.BeginUpdate();
			if (e.Node.Checked == true)
			{
				CheckChildNodes(e.Node, true);
			}
			else
			{
				CheckChildNodes(e.Node, false);
			}
			treeViewCalendar.EndUpdate();

		}
		/// <summary>
		/// Same cascade for the contact tree.
		/// </summary>
		private void treeViewContact_AfterCheck(object sender, TreeViewEventArgs e)
		{
			treeViewContact.BeginUpdate();
			if (e.Node.Checked == true)
			{
				CheckChildNodes(e.Node, true);
			}
			else
			{
				CheckChildNodes(e.Node, false);
			}
			treeViewContact.EndUpdate();

		}
		/// <summary>
		/// Same cascade for the journal tree.
		/// </summary>
		private void treeViewJournal_AfterCheck(object sender, TreeViewEventArgs e)
		{
			treeViewJournal.BeginUpdate();
			if (e.Node.Checked == true)
			{
				CheckChildNodes(e.Node, true);
			}
			else
			{
				CheckChildNodes(e.Node, false);
			}
			treeViewJournal.EndUpdate();

		}
		/// <summary>
		/// Same cascade for the mail tree.
		/// </summary>
		private void treeViewMails_AfterCheck(object sender, TreeViewEventArgs e)
		{
			treeViewMails.BeginUpdate();
			if (e.Node.Checked == true)
			{
				CheckChildNodes(e.Node, true);
			}
			else
			{
				CheckChildNodes(e.Node, false);
			}
			treeViewMails.EndUpdate();

		}
		/// <summary>
		/// Same cascade for the notes tree.
		/// </summary>
		private void treeViewNotes_AfterCheck(object sender, TreeViewEventArgs e)
		{
			treeViewNotes.BeginUpdate();
			if (e.Node.Checked == true)
			{
				CheckChildNodes(e.Node, true);
			}
			else
			{
				CheckChildNodes(e.Node, false);
			}
			treeViewNotes.EndUpdate();

		}
		/// <summary>
		/// Same cascade for the task tree.
		/// </summary>
		private void treeViewTask_AfterCheck(object sender, TreeViewEventArgs e)
		{
			treeViewTask.BeginUpdate();
			if (e.Node.Checked == true)
			{
				CheckChildNodes(e.Node, true);
			}
			else
			{
				CheckChildNodes(e.Node, false);
			}
			treeViewTask.EndUpdate();

		}
		
	}
}
