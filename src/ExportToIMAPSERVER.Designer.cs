namespace GalviTra
{
    partial class ExportToIMAPSERVER
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportToIMAPSERVER));
            this.fastObjectListView1 = new BrightIdeasSoftware.FastObjectListView();
            this.olvColumn3 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn4 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn5 = new BrightIdeasSoftware.OLVColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.checkBoxRootUpload = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.objectListView1 = new BrightIdeasSoftware.FastObjectListView();
            this.FilePath = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn2 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn1 = new BrightIdeasSoftware.OLVColumn();
            this.buttonMigration = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.toolStripStatusL1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.fastObjectListView1)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListView1)).BeginInit();
            this.SuspendLayout();
            // 
            // fastObjectListView1
            // 
            this.fastObjectListView1.AllColumns.Add(this.olvColumn3);
            this.fastObjectListView1.AllColumns.Add(this.olvColumn4);
            this.fastObjectListView1.AllColumns.Add(this.olvColumn5);
            this.fastObjectListView1.AllowColumnReorder = true;
            this.fastObjectListView1.AllowDrop = true;
            this.fastObjectListView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fastObjectListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn3,
            this.olvColumn4,
            this.olvColumn5});
            this.fastObjectListView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.fastObjectListView1.FullRowSelect = true;
            this.fastObjectListView1.GridLines = true;
            this.fastObjectListView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.fastObjectListView1.HeaderWordWrap = true;
            this.fastObjectListView1.HideSelection = false;
            this.fastObjectListView1.IncludeColumnHeadersInCopy = true;
            this.fastObjectListView1.Location = new System.Drawing.Point(7, 211);
            this.fastObjectListView1.Name = "fastObjectListView1";
            this.fastObjectListView1.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.Submenu;
            this.fastObjectListView1.ShowGroups = false;
            this.fastObjectListView1.ShowImagesOnSubItems = true;
            this.fastObjectListView1.Size = new System.Drawing.Size(536, 199);
            this.fastObjectListView1.TabIndex = 7;
            this.fastObjectListView1.UseCompatibleStateImageBehavior = false;
            this.fastObjectListView1.UseExplorerTheme = true;
            this.fastObjectListView1.UseFiltering = true;
            this.fastObjectListView1.View = System.Windows.Forms.View.Details;
            this.fastObjectListView1.VirtualMode = true;
            // 
            // olvColumn3
            // 
            this.olvColumn3.AspectName = "folder_path";
            this.olvColumn3.CellPadding = null;
            this.olvColumn3.FillsFreeSpace = true;
            this.olvColumn3.Text = "Folder Path";
            this.olvColumn3.Width = 181;
            // 
            // olvColumn4
            // 
            this.olvColumn4.AspectName = "loaded_message_count";
            this.olvColumn4.CellPadding = null;
            this.olvColumn4.Text = "Folders Item";
            this.olvColumn4.Width = 120;
            // 
            // olvColumn5
            // 
            this.olvColumn5.AspectName = "saved_message_count";
            this.olvColumn5.CellPadding = null;
            this.olvColumn5.Text = "Saved Item";
            this.olvColumn5.Width = 120;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.checkBoxRootUpload);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Location = new System.Drawing.Point(8, 164);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(535, 41);
            this.panel4.TabIndex = 8;
            // 
            // checkBoxRootUpload
            // 
            this.checkBoxRootUpload.AutoSize = true;
            this.checkBoxRootUpload.Location = new System.Drawing.Point(295, 13);
            this.checkBoxRootUpload.Name = "checkBoxRootUpload";
            this.checkBoxRootUpload.Size = new System.Drawing.Size(223, 17);
            this.checkBoxRootUpload.TabIndex = 34;
            this.checkBoxRootUpload.Text = "When do you want to Upload Root Folder";
            this.checkBoxRootUpload.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Migration Logs - Status";
            // 
            // objectListView1
            // 
            this.objectListView1.AllColumns.Add(this.FilePath);
            this.objectListView1.AllColumns.Add(this.olvColumn2);
            this.objectListView1.AllColumns.Add(this.olvColumn1);
            this.objectListView1.AllowColumnReorder = true;
            this.objectListView1.AllowDrop = true;
            this.objectListView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objectListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.FilePath,
            this.olvColumn2,
            this.olvColumn1});
            this.objectListView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.objectListView1.FullRowSelect = true;
            this.objectListView1.GridLines = true;
            this.objectListView1.HeaderWordWrap = true;
            this.objectListView1.HideSelection = false;
            this.objectListView1.IncludeColumnHeadersInCopy = true;
            this.objectListView1.Location = new System.Drawing.Point(8, 44);
            this.objectListView1.Name = "objectListView1";
            this.objectListView1.RowHeight = 20;
            this.objectListView1.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.Submenu;
            this.objectListView1.ShowGroups = false;
            this.objectListView1.ShowImagesOnSubItems = true;
            this.objectListView1.Size = new System.Drawing.Size(535, 114);
            this.objectListView1.TabIndex = 4;
            this.objectListView1.UseCompatibleStateImageBehavior = false;
            this.objectListView1.UseSubItemCheckBoxes = true;
            this.objectListView1.View = System.Windows.Forms.View.Details;
            this.objectListView1.VirtualMode = true;
            // 
            // FilePath
            // 
            this.FilePath.AspectName = "FilePath";
            this.FilePath.CellPadding = null;
            this.FilePath.Text = "File Path";
            this.FilePath.Width = 215;
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = "GMailMailbox";
            this.olvColumn2.CellPadding = null;
            this.olvColumn2.Text = "User Mailbox";
            this.olvColumn2.Width = 189;
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "Status";
            this.olvColumn1.CellPadding = null;
            this.olvColumn1.Text = "Status";
            this.olvColumn1.Width = 64;
            // 
            // buttonMigration
            // 
            this.buttonMigration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(185)))));
            this.buttonMigration.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.buttonMigration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMigration.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonMigration.ForeColor = System.Drawing.Color.White;
            this.buttonMigration.Location = new System.Drawing.Point(162, 417);
            this.buttonMigration.Name = "buttonMigration";
            this.buttonMigration.Size = new System.Drawing.Size(127, 36);
            this.buttonMigration.TabIndex = 67;
            this.buttonMigration.Text = "Import Now";
            this.buttonMigration.UseVisualStyleBackColor = false;
            this.buttonMigration.Click += new System.EventHandler(this.buttonMigration_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.Black;
            this.buttonCancel.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Location = new System.Drawing.Point(295, 416);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(96, 36);
            this.buttonCancel.TabIndex = 68;
            this.buttonCancel.Text = "Exit";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // toolStripStatusL1
            // 
            this.toolStripStatusL1.BackColor = System.Drawing.Color.White;
            this.toolStripStatusL1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripStatusL1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStripStatusL1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toolStripStatusL1.ForeColor = System.Drawing.Color.Black;
            this.toolStripStatusL1.Location = new System.Drawing.Point(0, 468);
            this.toolStripStatusL1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.toolStripStatusL1.Name = "toolStripStatusL1";
            this.toolStripStatusL1.Size = new System.Drawing.Size(552, 35);
            this.toolStripStatusL1.TabIndex = 73;
            this.toolStripStatusL1.Text = "-------";
            this.toolStripStatusL1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 503);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(2);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(552, 5);
            this.progressBar1.TabIndex = 72;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(174, 13);
            this.label2.TabIndex = 75;
            this.label2.Text = "Gmail or IMAP Account - Migrations";
            // 
            // ExportToIMAPSERVER
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(552, 508);
            this.Controls.Add(this.buttonMigration);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.fastObjectListView1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.objectListView1);
            this.Controls.Add(this.toolStripStatusL1);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportToIMAPSERVER";
            this.Text = "Import into IMAP or Gmail Email Account";
            this.Load += new System.EventHandler(this.ExportToIMAPSERVER_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fastObjectListView1)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private BrightIdeasSoftware.FastObjectListView fastObjectListView1;
        private BrightIdeasSoftware.OLVColumn olvColumn3;
        private BrightIdeasSoftware.OLVColumn olvColumn4;
        private BrightIdeasSoftware.OLVColumn olvColumn5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label1;
        private BrightIdeasSoftware.FastObjectListView objectListView1;
        private BrightIdeasSoftware.OLVColumn FilePath;
        private BrightIdeasSoftware.OLVColumn olvColumn2;
        private BrightIdeasSoftware.OLVColumn olvColumn1;
        private System.Windows.Forms.Button buttonMigration;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label toolStripStatusL1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.CheckBox checkBoxRootUpload;
        private System.Windows.Forms.Label label2;
    }
}
