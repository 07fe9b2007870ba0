using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using BrightIdeasSoftware;
using Guifreaks.NavigationBar;
using vSoftware;
using Task = System.Threading.Tasks.Task;

namespace GalviTra
{
	public partial class GalviTra : Form
	{
		private void PopulateTreeView(string FolderCls, TreeView treeView, sourceFileList folList)
		{
			try
			{
				if (MailFrom.InvokeRequired)
				{
					MailFrom.Invoke(new MethodInvoker(() =>
					{
						if (scanningProcess == true && folList != null)
						{
							try
							{
								OSTFilePath = folList.FilePath;
								FolderList = folList.FolderList;
								var treeNode1 = treeView.Nodes.Add(OSTFilePath);

								char separator = '\\';
								if (FolderList != null)
								{
									int i = 0;
									try
									{
										if (callback != null)
										{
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
											if (FolderCls == "All")
											{
												string folderName = "";
												TreeNode parentNode = null;
												var folderpath = folderList.FullPath;
												if (folderpath != null)
												{
													if (string.IsNullOrEmpty(folderList.folderInfo.ContainerClass))
													{

														try
														{
															clsFolderList child = new clsFolderList();
															child = folderList;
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

																					parentNode = (TreeNode)findNode[0];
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
																clsFolderList child = new clsFolderList();
																child = folderList;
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

																					parentNode = (TreeNode)findNode[0];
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
																clsFolderList child = new clsFolderList();
																child = folderList;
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

																					parentNode = (TreeNode)findNode[0];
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
																clsFolderList child = new clsFolderList();
																child = folderList;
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

																					parentNode = (TreeNode)findNode[0];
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
																clsFolderList child = new clsFolderList();
																child = folderList;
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

																					parentNode = (TreeNode)findNode[0];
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
																clsFolderList child = new clsFolderList();
																child = folderList;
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

																					parentNode = (TreeNode)findNode[0];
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

						return;
					}));
				}
				else
				{
					if (scanningProcess == true && folList != null)
					{
						try
						{
							OSTFilePath = folList.FilePath;
							FolderList = folList.FolderList;
							var treeNode1 = treeView.Nodes.Add(OSTFilePath);

							char separator = '\\';
							if (FolderList != null)
							{
								int i = 0;
								try
								{
									if (callback != null)
									{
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
										if (FolderCls == "All")
										{
											string folderName = "";
											TreeNode parentNode = null;
											var folderpath = folderList.FullPath;
											if (folderpath != null)
											{
												if (string.IsNullOrEmpty(folderList.folderInfo.ContainerClass))
												{

													try
													{
														clsFolderList child = new clsFolderList();
														child = folderList;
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

																				parentNode = (TreeNode)findNode[0];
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
															clsFolderList child = new clsFolderList();
															child = folderList;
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

																				parentNode = (TreeNode)findNode[0];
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
															clsFolderList child = new clsFolderList();
															child = folderList;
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

																				parentNode = (TreeNode)findNode[0];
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
															clsFolderList child = new clsFolderList();
															child = folderList;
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

																				parentNode = (TreeNode)findNode[0];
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
															clsFolderList child = new clsFolderList();
															child = folderList;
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

																				parentNode = (TreeNode)findNode[0];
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
															clsFolderList child = new clsFolderList();
															child = folderList;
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

																				parentNode = (TreeNode)findNode[0];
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

                        currentFolderInfo = null;
						try
						{
							foreach (var item in sourceFileListData)
							{
								OSTFilePath = filename = item.FilePath;
								FolderList = item.FolderList;
								SelectedFolder = folderpath.Replace(filename, "");
                                if (FolderList != null)
                                {
									foreach (var Folder in FolderList)
									{
										if (Folder.FullPath == node.FullPath)
										{
											currentFolderInfo = Folder;
											break;
										}
									}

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
							fastObjectListView1.ClearObjects();
							folderClass = currentFolderInfo.folderInfo.ContainerClass;

							tempMessageHeaderList = new List<ExMailHeaderClass>();
							tempMessageList = new List<MapiMessage>();
							currentFolderInfo.MessageHeaderList = null;
							if (currentFolderInfo.MessageHeaderList == null)
							{
								ProgressWindow window1 = new ProgressWindow();
								window1.Text = "Loading Message :- " + currentFolderInfo.folderInfo.DisplayName;
								ThreadPool.QueueUserWorkItem(LoadSelectFolderData, window1);
								window1.ShowDialog();
							}
							else
							{
								naviBar1.Enabled = false;
								fastObjectListView1.AddObjects(currentFolderInfo.MessageHeaderList);
								naviBar1.Enabled = true;
							}
						}
					}
				}
				catch (Exception ex)
				{

					MessageBox.Show(ex.Message.ToString());
				}
			}
		}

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

				MessageBox.Show(ex.Message.ToString());
			}
		}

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

				MessageBox.Show(ex.Message.ToString());
			}

		}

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

				MessageBox.Show(ex.Message.ToString());
			}
		}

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

				MessageBox.Show(ex.Message.ToString());
			}
		}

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

				MessageBox.Show(ex.Message.ToString());
			}
		}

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

				MessageBox.Show(ex.Message.ToString());
			}
		}
		private void treeViewCalendar_AfterCheck(object sender, TreeViewEventArgs e)
		{
			treeViewCalendar.BeginUpdate();
			if (e.Node.Checked == true)
			{
				HasCheckedChildNodes(e.Node, true);
			}
			else
			{
				HasCheckedChildNodes(e.Node, false);
			}
			treeViewCalendar.EndUpdate();

		}
		private void treeViewContact_AfterCheck(object sender, TreeViewEventArgs e)
		{
			treeViewContact.BeginUpdate();
			if (e.Node.Checked == true)
			{
				HasCheckedChildNodes(e.Node, true);
			}
			else
			{
				HasCheckedChildNodes(e.Node, false);
			}
			treeViewContact.EndUpdate();

		}
		private void treeViewJournal_AfterCheck(object sender, TreeViewEventArgs e)
		{
			treeViewJournal.BeginUpdate();
			if (e.Node.Checked == true)
			{
				HasCheckedChildNodes(e.Node, true);
			}
			else
			{
				HasCheckedChildNodes(e.Node, false);
			}
			treeViewJournal.EndUpdate();

		}
		private void treeViewMails_AfterCheck(object sender, TreeViewEventArgs e)
		{
			treeViewMails.BeginUpdate();
			if (e.Node.Checked == true)
			{
				HasCheckedChildNodes(e.Node, true);
			}
			else
			{
				HasCheckedChildNodes(e.Node, false);
			}
			treeViewMails.EndUpdate();

		}
		private void treeViewNotes_AfterCheck(object sender, TreeViewEventArgs e)
		{
			treeViewNotes.BeginUpdate();
			if (e.Node.Checked == true)
			{
				HasCheckedChildNodes(e.Node, true);
			}
			else
			{
				HasCheckedChildNodes(e.Node, false);
			}
			treeViewNotes.EndUpdate();

		}
		private void treeViewTask_AfterCheck(object sender, TreeViewEventArgs e)
		{
			treeViewTask.BeginUpdate();
			if (e.Node.Checked == true)
			{
				HasCheckedChildNodes(e.Node, true);
			}
			else
			{
				HasCheckedChildNodes(e.Node, false);
			}
			treeViewTask.EndUpdate();

		}
		
	}
}
