namespace PrinoVex.UIFramework
{
    partial class FrmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenOst = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRecoverDeleted = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCloseFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportEml = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportMbox = new System.Windows.Forms.ToolStripMenuItem();
            this.stsMain = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.splMain = new System.Windows.Forms.SplitContainer();
            this.tvFolders = new System.Windows.Forms.TreeView();
            this.splItems = new System.Windows.Forms.SplitContainer();
            this.lvItems = new System.Windows.Forms.ListView();
            this.colFrom = new System.Windows.Forms.ColumnHeader();
            this.colSubject = new System.Windows.Forms.ColumnHeader();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.txtPreview = new System.Windows.Forms.TextBox();
            this.bgwWorker = new System.ComponentModel.BackgroundWorker();
            this.dlgOpenOst = new System.Windows.Forms.OpenFileDialog();
            this.dlgDestination = new System.Windows.Forms.FolderBrowserDialog();
            this.mnuMain.SuspendLayout();
            this.stsMain.SuspendLayout();
            this.splMain.Panel1.SuspendLayout();
            this.splMain.Panel2.SuspendLayout();
            this.splMain.SuspendLayout();
            this.splItems.Panel1.SuspendLayout();
            this.splItems.Panel2.SuspendLayout();
            this.splItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuExport});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(984, 24);
            this.mnuMain.TabIndex = 0;
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpenOst,
            this.mnuRecoverDeleted,
            this.mnuCloseFile,
            this.mnuFileSeparator,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Text = "&File";
            // 
            // mnuOpenOst
            // 
            this.mnuOpenOst.Name = "mnuOpenOst";
            this.mnuOpenOst.Text = "&Open OST…";
            this.mnuOpenOst.Click += new System.EventHandler(this.mnuOpenOst_Click);
            // 
            // mnuRecoverDeleted
            // 
            this.mnuRecoverDeleted.CheckOnClick = true;
            this.mnuRecoverDeleted.Name = "mnuRecoverDeleted";
            this.mnuRecoverDeleted.Text = "&Recover deleted items";
            // 
            // mnuCloseFile
            // 
            this.mnuCloseFile.Name = "mnuCloseFile";
            this.mnuCloseFile.Text = "&Close File";
            this.mnuCloseFile.Click += new System.EventHandler(this.mnuCloseFile_Click);
            // 
            // mnuFileSeparator
            // 
            this.mnuFileSeparator.Name = "mnuFileSeparator";
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuExport
            // 
            this.mnuExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExportEml,
            this.mnuExportMbox});
            this.mnuExport.Name = "mnuExport";
            this.mnuExport.Text = "&Export";
            // 
            // mnuExportEml
            // 
            this.mnuExportEml.Name = "mnuExportEml";
            this.mnuExportEml.Text = "&EML…";
            this.mnuExportEml.Click += new System.EventHandler(this.mnuExportEml_Click);
            // 
            // mnuExportMbox
            // 
            this.mnuExportMbox.Name = "mnuExportMbox";
            this.mnuExportMbox.Text = "&MBOX…";
            this.mnuExportMbox.Click += new System.EventHandler(this.mnuExportMbox_Click);
            // 
            // stsMain
            // 
            this.stsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus});
            this.stsMain.Location = new System.Drawing.Point(0, 639);
            this.stsMain.Name = "stsMain";
            this.stsMain.Size = new System.Drawing.Size(984, 22);
            this.stsMain.TabIndex = 2;
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Text = "Ready";
            // 
            // splMain
            // 
            this.splMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splMain.Location = new System.Drawing.Point(0, 24);
            this.splMain.Size = new System.Drawing.Size(984, 615);
            this.splMain.Name = "splMain";
            this.splMain.Panel1.Controls.Add(this.tvFolders);
            this.splMain.Panel2.Controls.Add(this.splItems);
            this.splMain.SplitterDistance = 240;
            this.splMain.TabIndex = 1;
            // 
            // tvFolders
            // 
            this.tvFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvFolders.HideSelection = false;
            this.tvFolders.Name = "tvFolders";
            this.tvFolders.TabIndex = 0;
            this.tvFolders.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvFolders_AfterSelect);
            // 
            // splItems
            // 
            this.splItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splItems.Size = new System.Drawing.Size(740, 615);
            this.splItems.Name = "splItems";
            this.splItems.Panel1.Controls.Add(this.lvItems);
            this.splItems.Panel2.Controls.Add(this.txtPreview);
            this.splItems.SplitterDistance = 380;
            this.splItems.TabIndex = 0;
            // 
            // lvItems
            // 
            this.lvItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFrom,
            this.colSubject,
            this.colDate});
            this.lvItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvItems.FullRowSelect = true;
            this.lvItems.HideSelection = false;
            this.lvItems.MultiSelect = false;
            this.lvItems.Name = "lvItems";
            this.lvItems.TabIndex = 0;
            this.lvItems.UseCompatibleStateImageBehavior = false;
            this.lvItems.View = System.Windows.Forms.View.Details;
            this.lvItems.SelectedIndexChanged += new System.EventHandler(this.lvItems_SelectedIndexChanged);
            // 
            // colFrom
            // 
            this.colFrom.Text = "From";
            this.colFrom.Width = 110;
            // 
            // colSubject
            // 
            this.colSubject.Text = "Subject";
            this.colSubject.Width = 150;
            // 
            // colDate
            // 
            this.colDate.Text = "Date";
            this.colDate.Width = 115;
            // 
            // txtPreview
            // 
            this.txtPreview.BackColor = System.Drawing.SystemColors.Window;
            this.txtPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPreview.Multiline = true;
            this.txtPreview.Name = "txtPreview";
            this.txtPreview.ReadOnly = true;
            this.txtPreview.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPreview.TabIndex = 0;
            // 
            // bgwWorker
            // 
            this.bgwWorker.WorkerSupportsCancellation = true;
            this.bgwWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwWorker_DoWork);
            this.bgwWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwWorker_RunWorkerCompleted);
            // 
            // dlgOpenOst
            // 
            this.dlgOpenOst.Filter = "OST files (*.ost)|*.ost";
            this.dlgOpenOst.Title = "Open OST";
            // 
            // dlgDestination
            // 
            this.dlgDestination.Description = "Select the destination folder";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.splMain);
            this.Controls.Add(this.stsMain);
            this.Controls.Add(this.mnuMain);
            this.MainMenuStrip = this.mnuMain;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.stsMain.ResumeLayout(false);
            this.stsMain.PerformLayout();
            this.splMain.Panel1.ResumeLayout(false);
            this.splMain.Panel2.ResumeLayout(false);
            this.splMain.ResumeLayout(false);
            this.splItems.Panel1.ResumeLayout(false);
            this.splItems.Panel2.ResumeLayout(false);
            this.splItems.Panel2.PerformLayout();
            this.splItems.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenOst;
        private System.Windows.Forms.ToolStripMenuItem mnuRecoverDeleted;
        private System.Windows.Forms.ToolStripMenuItem mnuCloseFile;
        private System.Windows.Forms.ToolStripSeparator mnuFileSeparator;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuExport;
        private System.Windows.Forms.ToolStripMenuItem mnuExportEml;
        private System.Windows.Forms.ToolStripMenuItem mnuExportMbox;
        private System.Windows.Forms.StatusStrip stsMain;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.SplitContainer splMain;
        private System.Windows.Forms.TreeView tvFolders;
        private System.Windows.Forms.SplitContainer splItems;
        private System.Windows.Forms.ListView lvItems;
        private System.Windows.Forms.ColumnHeader colFrom;
        private System.Windows.Forms.ColumnHeader colSubject;
        private System.Windows.Forms.ColumnHeader colDate;
        internal System.Windows.Forms.TextBox txtPreview;
        private System.ComponentModel.BackgroundWorker bgwWorker;
        private System.Windows.Forms.OpenFileDialog dlgOpenOst;
        private System.Windows.Forms.FolderBrowserDialog dlgDestination;
    }
}
