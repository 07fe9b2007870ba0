/*
 * A WinForms dialog that builds a list of Outlook data files (.ost, .pst, .nst) in
 * sourceFileListData, shows them in a FastObjectListView, and picks a temp working folder. Files
 * come from a multi-select file picker or from a scan of one folder's top-level files. Entries can
 * be removed one at a time or all at once. CancelProcess is set true on load and turns false only
 * when Next is pressed with a non-empty list, so the caller reads it after the dialog closes. A
 * caller may fill sourceFileListData before showing the dialog; otherwise Load creates an empty
 * list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using vsoftware_comman_api;

namespace GalviTra {
	public class BrowseLoadDialog: Form {
		/// <summary>
		/// True after Load and after Cancel; false only when Next accepted a non-empty list.
		/// Closing the window any other way leaves it true.
		/// </summary>
		public bool CancelProcess {
			get;
			set;
		}

		public string EDBFilePath {
			get;
			set;
		}

		public string OSTFilePath {
			get;
			set;
		}

		public string PSTFilePath {
			get;
			set;
		}

		public string NSFFilePath {
			get;
			set;
		}

		public string MBOXFolderPath {
			get;
			set;
		}

		public string EMLFolderPath {
			get;
			set;
		}

		public string MSGFolderPath {
			get;
			set;
		}

		public string EDBSTMPath {
			get;
			set;
		}

		public string EDBTempPath {
			get;
			set;
		}

		public string FileRecoveryType {
			get;
			set;
		}

		public bool advanceRecovery {
			get;
			set;
		}

		public string _language {
			get;
			set;
		}

		public Product pd {
			get;
			set;
		}

		private string pd_title = "";

		public List<sourceFileList> sourceFileListData {
			get;
			set;
		}

		/// <summary>
		/// FileRecoveryType and advanceRecovery set here are overwritten by Load ("OST" and true),
		/// so those are the values a caller sees once the dialog has been shown.
		/// </summary>
		public BrowseLoadDialog() {
			this.InitializeComponent();
			this.advanceRecovery = false;
			this.FileRecoveryType = "EDB";
		}

		private void buttonCancel_Click(object sender, EventArgs e) {
			this.CancelProcess = true;
			base.Close();
		}

		/// <summary>
		/// The chosen folder is not used directly: a "vtemp" subfolder is appended and created if
		/// missing. textBox3 is disabled, so this handler and Load are the only ways the shown path
		/// changes.
		/// </summary>
		private void buttonBrowseTempPath_Click(object sender, EventArgs e) {
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK) {
				this.EDBTempPath = folderBrowserDialog.SelectedPath;
				this.EDBTempPath = this.PathCombine(this.EDBTempPath, "vtemp");
				if (!Directory.Exists(this.EDBTempPath)) {
					Directory.CreateDirectory(this.EDBTempPath);
				}
				this.textBox3.Text = this.EDBTempPath;
			}
		}

		/// <summary>
		/// The temp path defaults to "vtemp" under the system temp folder and is created on the
		/// spot. The list must be non-null before AddObjects, so a preset list from the caller is
		/// kept and shown, and a missing one becomes empty.
		/// </summary>
		private void BrowseLoadDialog_Load(object sender, EventArgs e) {
			this.CancelProcess = true;
			this.EDBFilePath = "";
			this.EDBSTMPath = "";
			this.EDBTempPath = "";
			this.EDBTempPath = this.PathCombine(System.IO.Path.GetTempPath(), "vtemp");
			if (!Directory.Exists(this.EDBTempPath)) {
				Directory.CreateDirectory(this.EDBTempPath);
			}
			this.textBox3.Text = this.EDBTempPath;
			this.FileRecoveryType = "OST";
			this.advanceRecovery = true;
			if (this.sourceFileListData == null) {
				this.sourceFileListData = new List<sourceFileList>();
			}
			this.objectListView1.AddObjects(this.sourceFileListData);
		}

		/// <summary>
		/// Splits append on both '\\' and '/', drops empty parts, and combines the rest one by one.
		/// For example, ("C:\\t", "a/b\\") gives "C:\\t\\a\\b". A null or empty append returns
		/// sourcePath unchanged.
		/// </summary>
		private string PathCombine(string sourcePath, string append) {
			if (!string.IsNullOrEmpty(append)) {
				string[] array = append.Split(new string[]
				{
					"\\",
					"/"
				}, StringSplitOptions.RemoveEmptyEntries);
				foreach (string text in array) {
					if (!string.IsNullOrEmpty(text)) {
						sourcePath = System.IO.Path.Combine(sourcePath, text);
					}
				}
			}
			return sourcePath;
		}

		/// <summary>
		/// The list must hold at least one file before CancelProcess is cleared and the dialog
		/// closes.
		/// </summary>
		private void buttonScanning_Click(object sender, EventArgs e) {
			if (this.sourceFileListData.Count == 0) {
				MessageBox.Show("Please select Outlook Data OST or PST file", this.pd_title);
				return;
			}
			this.CancelProcess = false;
			base.Close();
		}

		/// <summary>
		/// Only files directly in sourcePath are checked, without recursion, and the extension test
		/// ignores case. A failure anywhere is swallowed, so files already added stay in the list.
		/// </summary>
		private void ListDirectory(string sourcePath) {
			try {
				DirectoryInfo directoryInfo = new DirectoryInfo(sourcePath);
				FileInfo[] files = directoryInfo.GetFiles();
				foreach (FileInfo fileInfo in files) {
					string extension = fileInfo.Extension;
					if (extension.ToLower() == ".ost" || extension.ToLower() == ".nst" || extension.ToLower() == ".pst") {
						try {
							string fullName = fileInfo.FullName;
							string fileName = fileInfo.Name;
							// The display name is lower-cased and every ".ost", ".pst" and ".nst"
							// substring is removed. For example, "Mail.PST" becomes "mail".
							fileName = fileName.ToLower();
							fileName = fileName.Replace(".ost", "");
							fileName = fileName.Replace(".pst", "");
							fileName = fileName.Replace(".nst", "");
							// Duplicates are detected by full path, so the same file found again
							// is not added twice.
							if (!this.FoundFileList(fullName)) {
								sourceFileList item = new sourceFileList {
									FilePath = fullName,
									FileName = fileName,
								};
								this.sourceFileListData.Add(item);
							}
						} catch {
						}
					}
				}
			} catch (Exception) {
			}
		}

		/// <summary>
		/// This is a linear scan with an exact, case-sensitive string comparison. Paths that differ
		/// only in letter case count as different files.
		/// </summary>
		private bool FoundFileList(string path) {
			bool result = false;
			foreach (sourceFileList sourceFileList in this.sourceFileListData) {
				if (sourceFileList.FilePath == path) {
					result = true;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Recurses into every subdirectory and adds matching files without checking for
		/// duplicates. A directory with no subdirectories is scanned for .tgz files instead.
		/// </summary>
		private void PopulateFolderTreeView(string directoryValue) {
			try {
				string[] directories = Directory.GetDirectories(directoryValue);
				if (directories.Length != 0) {
					foreach (string directory in directories) {
						try {
							DirectoryInfo directoryInfo = new DirectoryInfo(directory);
							FileInfo[] files = directoryInfo.GetFiles();
							foreach (FileInfo fileInfo in files) {
								string extension = fileInfo.Extension;
								if (extension.ToLower() == ".ost" || extension.ToLower() == ".nst" || extension.ToLower() == ".pst") {
									try {
										string fullName = fileInfo.FullName;
										string fileName = fileInfo.Name;
										fileName = fileName.ToLower();
										fileName = fileName.Replace(".ost", "");
										fileName = fileName.Replace(".pst", "");
										fileName = fileName.Replace(".nst", "");
										sourceFileList NodeData = new sourceFileList {
											FilePath = fullName,
											FileName = fileName,
										};
										// When called off the UI thread, the view and the list are
										// updated through Invoke so both change on the thread that
										// owns the control.
										if (base.InvokeRequired) {
											base.Invoke(new MethodInvoker(delegate() {
												this.objectListView1.AddObject(NodeData);
												this.sourceFileListData.Add(NodeData);
												this.objectListView1.RefreshObject(NodeData);
											}));
										} else {
											this.objectListView1.AddObject(NodeData);
											this.sourceFileListData.Add(NodeData);
											this.objectListView1.RefreshObject(NodeData);
										}
									} catch {
									}
								}
							}
							try {
								this.PopulateFolderTreeView(directory);
							} catch (Exception ex) {
								MessageBox.Show(ex.Message);
							}
						} catch (UnauthorizedAccessException) {
						}
					}
				} else {
					DirectoryInfo directoryInfo = new DirectoryInfo(directoryValue);
					FileInfo[] files = directoryInfo.GetFiles();
					foreach (FileInfo fileInfo in files) {
						if (fileInfo.Extension.ToLower() == ".tgz") {
							try {
								string fullName = fileInfo.FullName;
								string fileName = fileInfo.Name;
								fileName = fileName.ToLower();
								fileName = fileName.Replace(".tgz", "");
								this.sourceFileListData.Add(new sourceFileList {
									FilePath = fullName,
									FileName = fileName
								});
								this.objectListView1.AddObjects(this.sourceFileListData);
							} catch {
							}
						}
					}
				}
			} catch (UnauthorizedAccessException) {
			}
		}

		/// <summary>
		/// Adds each picked file that is not already listed. The view is then rebuilt from the
		/// whole list, which also happens when the picker is cancelled, so the view always ends up
		/// matching the list.
		/// </summary>
		private void button7_Click(object sender, EventArgs e) {
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "Outlook PST File (*.ost,*.pst,*.nst)|*.ost;*.pst;*.nst";
			openFileDialog.Title = "Please select an Outlook PST File";
			openFileDialog.Multiselect = true;
			if (openFileDialog.ShowDialog() == DialogResult.OK) {
				string[] fileNames = openFileDialog.FileNames;
				foreach (string filePath in fileNames) {
					try {
						if (!this.FoundFileList(filePath)) {
							string fileName = System.IO.Path.GetFileName(filePath);
							fileName = fileName.ToLower();
							fileName = fileName.Replace(".nst", "");
							fileName = fileName.Replace(".ost", "");
							fileName = fileName.Replace(".pst", "");
							sourceFileList item = new sourceFileList {
								FilePath = filePath,
								FileName = fileName
							};
							this.sourceFileListData.Add(item);
						}
					} catch {
					}
				}
			}
			this.objectListView1.ClearObjects();
			this.objectListView1.AddObjects(this.sourceFileListData);
		}

		/// <summary>
		/// Only the view is cleared; the list keeps earlier entries. ListDirectory then appends new
		/// files, and the whole list is shown again.
		/// </summary>
		private void button6_Click(object sender, EventArgs e) {
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK) {
				string selectedPath = folderBrowserDialog.SelectedPath;
				if (Directory.Exists(selectedPath))
					try {
						this.objectListView1.ClearObjects();
						this.ListDirectory(selectedPath);
						this.objectListView1.AddObjects(this.sourceFileListData);
					} catch (Exception ex) {
						MessageBox.Show(ex.Message);
					}
			}
		}

		/// <summary>
		/// Removes the single selected entry from both the list and the view, keeping them in step.
		/// Nothing happens when no row is selected.
		/// </summary>
		private void button5_Click(object sender, EventArgs e) {
			object selectedObject = this.objectListView1.SelectedObject;
			if (selectedObject == null) {
				return;
			}
			this.sourceFileListData.Remove((sourceFileList)selectedObject);
			this.objectListView1.RemoveObject(selectedObject);
			this.objectListView1.Refresh();
		}

		/// <summary>
		/// Empties both the backing list and the view. An exception from either call is swallowed.
		/// </summary>
		private void button4_Click(object sender, EventArgs e) {
			try {
				this.sourceFileListData.Clear();
				this.objectListView1.ClearObjects();
			} catch {
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// In this layout, the two columns read FilePath and FileName from each sourceFileList
		/// through AspectName. The view runs in virtual mode.
		/// </summary>
		private void InitializeComponent() {
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(BrowseLoadDialog));
			this.label1 = new Label();
			this.label3 = new Label();
			this.textBox3 = new TextBox();
			this.label6 = new Label();
			this.buttonCancel = new Button();
			this.buttonBrowseTempPath = new Button();
			this.buttonScanning = new Button();
			this.objectListView1 = new BrightIdeasSoftware.FastObjectListView();
			this.FromPath = new BrightIdeasSoftware.OLVColumn();
			this.FromFileName = new BrightIdeasSoftware.OLVColumn();
			this.button4 = new Button();
			this.button5 = new Button();
			this.button6 = new Button();
			this.button7 = new Button();
			this.panel1 = new Panel();
			((ISupportInitialize)this.objectListView1).BeginInit();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.BackColor = Color.Transparent;
			this.label1.Font = new Font("Microsoft Sans Serif", 13.25f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.label1.Location = new Point(8, 17);
			this.label1.Name = "label1";
			this.label1.Size = new Size(165, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "Select Outlook PST File :";
			this.label3.AutoSize = true;
			this.label3.BackColor = Color.Transparent;
			this.label3.Font = new Font("Microsoft Sans Serif", 13.25f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.label3.Location = new Point(9, 201);
			this.label3.Name = "label3";
			this.label3.Size = new Size(152, 17);
			this.label3.TabIndex = 2;
			this.label3.Text = "Select Temp Locations";
			this.textBox3.Enabled = false;
			this.textBox3.Location = new Point(9, 226);
			this.textBox3.Multiline = true;
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new Size(418, 22);
			this.textBox3.TabIndex = 5;
			this.label6.AutoSize = true;
			this.label6.BackColor = Color.Transparent;
			this.label6.Font = new Font("Microsoft Sans Serif", 12.25f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.label6.ForeColor = Color.Olive;
			this.label6.Location = new Point(8, 258);
			this.label6.Name = "label6";
			this.label6.Size = new Size(218, 16);
			this.label6.TabIndex = 13;
			this.label6.Text = "Notes :  Select Temp File Locations";
			this.buttonCancel.BackColor = Color.FromArgb(107, 92, 115);
			this.buttonCancel.FlatAppearance.BorderColor = Color.FromArgb(0, 122, 185);
			this.buttonCancel.FlatStyle = FlatStyle.Flat;
			this.buttonCancel.Font = new Font("Lucida Bright", 11.25f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
			this.buttonCancel.ForeColor = Color.White;
			this.buttonCancel.Location = new Point(305, 8);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(108, 36);
			this.buttonCancel.TabIndex = 10;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
			this.buttonBrowseTempPath.FlatAppearance.BorderColor = Color.FromArgb(0, 122, 185);
			this.buttonBrowseTempPath.FlatStyle = FlatStyle.Flat;
			this.buttonBrowseTempPath.Location = new Point(433, 219);
			this.buttonBrowseTempPath.Name = "buttonBrowseTempPath";
			this.buttonBrowseTempPath.Size = new Size(150, 33);
			this.buttonBrowseTempPath.TabIndex = 8;
			this.buttonBrowseTempPath.Text = "Browse";
			this.buttonBrowseTempPath.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.buttonBrowseTempPath.UseVisualStyleBackColor = true;
			this.buttonBrowseTempPath.Click += new EventHandler(this.buttonBrowseTempPath_Click);
			this.buttonScanning.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.buttonScanning.BackColor = Color.FromArgb(0, 122, 185);
			this.buttonScanning.BackgroundImageLayout = ImageLayout.None;
			this.buttonScanning.FlatAppearance.BorderColor = Color.FromArgb(0, 122, 185);
			this.buttonScanning.FlatStyle = FlatStyle.Flat;
			this.buttonScanning.Font = new Font("Lucida Bright", 11.25f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
			this.buttonScanning.ForeColor = Color.White;
			this.buttonScanning.ImageAlign = ContentAlignment.MiddleLeft;
			this.buttonScanning.Location = new Point(186, 8);
			this.buttonScanning.Name = "buttonScanning";
			this.buttonScanning.Size = new Size(109, 35);
			this.buttonScanning.TabIndex = 9;
			this.buttonScanning.Text = "  Next  ->";
			this.buttonScanning.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.buttonScanning.UseVisualStyleBackColor = false;
			this.buttonScanning.Click += new EventHandler(this.buttonScanning_Click);
			this.objectListView1.AllColumns.Add(this.FromPath);
			this.objectListView1.AllColumns.Add(this.FromFileName);
			this.objectListView1.AllowColumnReorder = true;
			this.objectListView1.AllowDrop = true;
			this.objectListView1.Columns.AddRange(new ColumnHeader[]
			{
				this.FromPath,
				this.FromFileName
			});
			this.objectListView1.Cursor = Cursors.Default;
			this.objectListView1.FullRowSelect = true;
			this.objectListView1.GridLines = true;
			this.objectListView1.HeaderWordWrap = true;
			this.objectListView1.HideSelection = false;
			this.objectListView1.IncludeColumnHeadersInCopy = true;
			this.objectListView1.Location = new Point(9, 47);
			this.objectListView1.Name = "objectListView1";
			this.objectListView1.ShowGroups = false;
			this.objectListView1.ShowImagesOnSubItems = true;
			this.objectListView1.Size = new Size(418, 146);
			this.objectListView1.TabIndex = 46;
			this.objectListView1.UseCompatibleStateImageBehavior = false;
			this.objectListView1.View = View.Details;
			this.objectListView1.VirtualMode = true;
			this.FromPath.AspectName = "FilePath";
			this.FromPath.CellPadding = null;
			this.FromPath.FillsFreeSpace = true;
			this.FromPath.Text = "File Path";
			this.FromPath.Width = 264;
			this.FromFileName.AspectName = "FileName";
			this.FromFileName.CellPadding = null;
			this.FromFileName.FillsFreeSpace = true;
			this.FromFileName.Text = "File Name";
			this.FromFileName.Width = 160;
			this.button4.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.button4.BackColor = Color.White;
			this.button4.FlatAppearance.BorderColor = Color.FromArgb(0, 122, 185);
			this.button4.FlatStyle = FlatStyle.Flat;
			this.button4.ForeColor = Color.FromArgb(0, 122, 185);
			this.button4.Location = new Point(433, 162);
			this.button4.Name = "button4";
			this.button4.Size = new Size(150, 31);
			this.button4.TabIndex = 50;
			this.button4.Text = " Clear All ";
			this.button4.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.button4.UseVisualStyleBackColor = false;
			this.button4.Click += new EventHandler(this.button4_Click);
			this.button5.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.button5.BackColor = Color.White;
			this.button5.FlatAppearance.BorderColor = Color.FromArgb(0, 122, 185);
			this.button5.FlatStyle = FlatStyle.Flat;
			this.button5.ForeColor = Color.FromArgb(0, 122, 185);
			this.button5.Location = new Point(433, 123);
			this.button5.Name = "button5";
			this.button5.Size = new Size(150, 31);
			this.button5.TabIndex = 49;
			this.button5.Text = " Delete Items";
			this.button5.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.button5.UseVisualStyleBackColor = false;
			this.button5.Click += new EventHandler(this.button5_Click);
			this.button6.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.button6.BackColor = Color.White;
			this.button6.FlatAppearance.BorderColor = Color.FromArgb(0, 122, 185);
			this.button6.FlatStyle = FlatStyle.Flat;
			this.button6.ForeColor = Color.FromArgb(0, 122, 185);
			this.button6.Location = new Point(433, 84);
			this.button6.Name = "button6";
			this.button6.Size = new Size(150, 31);
			this.button6.TabIndex = 48;
			this.button6.Text = " Add PST Folder";
			this.button6.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.button6.UseVisualStyleBackColor = false;
			this.button6.Click += new EventHandler(this.button6_Click);
			this.button7.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.button7.AutoSize = true;
			this.button7.BackColor = Color.White;
			this.button7.FlatAppearance.BorderColor = Color.FromArgb(0, 122, 185);
			this.button7.FlatStyle = FlatStyle.Flat;
			this.button7.ForeColor = Color.FromArgb(0, 122, 185);
			this.button7.Location = new Point(433, 47);
			this.button7.Name = "button7";
			this.button7.Size = new Size(150, 30);
			this.button7.TabIndex = 47;
			this.button7.Text = " Add PST File";
			this.button7.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.button7.UseVisualStyleBackColor = false;
			this.button7.Click += new EventHandler(this.button7_Click);
			this.panel1.BackColor = Color.FromArgb(234, 234, 234);
			this.panel1.Controls.Add(this.buttonCancel);
			this.panel1.Controls.Add(this.buttonScanning);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new Point(0, 284);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(589, 49);
			this.panel1.TabIndex = 51;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.ClientSize = new Size(589, 333);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.button4);
			base.Controls.Add(this.button5);
			base.Controls.Add(this.button6);
			base.Controls.Add(this.button7);
			base.Controls.Add(this.objectListView1);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.label6);
			base.Controls.Add(this.buttonBrowseTempPath);
			base.Controls.Add(this.textBox3);
			base.Controls.Add(this.label3);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "BrowseLoadDialog";
			base.ShowInTaskbar = false;
			base.SizeGripStyle = SizeGripStyle.Show;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Browse Outlook PST File";
			base.Load += new EventHandler(this.BrowseLoadDialog_Load);
			((ISupportInitialize)this.objectListView1).EndInit();
			this.panel1.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private IContainer components;

		private Label label1;

		private Label label3;

		private TextBox textBox3;

		private Button buttonBrowseTempPath;

		private Button buttonScanning;

		private Button buttonCancel;

		private Label label6;

		/// <summary>
		/// Shows the same objects that sourceFileListData holds. Every handler that changes one
		/// also changes or rebuilds the other.
		/// </summary>
		private BrightIdeasSoftware.FastObjectListView objectListView1;

		private BrightIdeasSoftware.OLVColumn FromPath;

		private BrightIdeasSoftware.OLVColumn FromFileName;

		private Button button4;

		private Button button5;

		private Button button6;

		private Button button7;

		private Panel panel1;
	}
}
