using System.Windows.Forms;

namespace Editor
{
    partial class Form1
    {

        System.Windows.Forms.MenuStrip menuStrip;

        System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        
        
        System.Windows.Forms.RichTextBox richTextBox;
        
        System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem performToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem highlightSyntaxToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem alwaysToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem atOpenToolStripMenuItem;
        System.Windows.Forms.FolderBrowserDialog selectExportDirDialog;
        System.Windows.Forms.SaveFileDialog savePBOFileDialog;
        System.Windows.Forms.TreeView treeView;
        System.Windows.Forms.SplitContainer splitContainer1;
        System.Windows.Forms.ToolStripContainer toolStripContainer1;
        System.Windows.Forms.StatusStrip statusStrip1;
        System.Windows.Forms.ToolStripStatusLabel fn;
        System.Windows.Forms.OpenFileDialog openFileDialog;
        System.Windows.Forms.SaveFileDialog saveFileDialog;
        System.Windows.Forms.ImageList imageList;
        System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem autoWordSelectionToolStripMenuItem;
        System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button ReplaceButton;
        private System.Windows.Forms.Button FindButton;
        private System.Windows.Forms.TextBox replaceTextBox;
        private System.Windows.Forms.TextBox findTextBox;
        private System.Windows.Forms.Button FindNext;
        private System.Windows.Forms.Button FindPrev;
        private System.Windows.Forms.Button ReplaceAll;
        private System.Windows.Forms.ToolStripMenuItem searchAndReplaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem machCaseToolStripMenuItem;
        ToolStripSeparator toolStripSeparator1;
        ToolStripMenuItem exportLastSessionAsMissionPackToolStripMenuItem;






        
        

        
        private System.ComponentModel.IContainer components;
        
        public Form1()
        {
            bool initialized = false;
            try
            {
                this.InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }
        
        private void disposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    disposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        
        
        
        private void InitializeComponent()
        {
                this.components = new System.ComponentModel.Container();

                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));


            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exportLastSessionAsMissionPackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.performToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.highlightSyntaxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alwaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.atOpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoWordSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchAndReplaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.machCaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.richTextBox = new System.Windows.Forms.RichTextBox();
            this.selectExportDirDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.savePBOFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.treeView = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.ReplaceAll = new System.Windows.Forms.Button();
            this.FindPrev = new System.Windows.Forms.Button();
            this.FindNext = new System.Windows.Forms.Button();
            this.ReplaceButton = new System.Windows.Forms.Button();
            this.findTextBox = new System.Windows.Forms.TextBox();
            this.replaceTextBox = new System.Windows.Forms.TextBox();
            this.FindButton = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.fn = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.performToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(710, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.toolStripSeparator1,
            this.exportLastSessionAsMissionPackToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.saveToolStripMenuItem.Text = "Save As";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.closeToolStripMenuItem.Text = "Close and Remove";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(176, 6);
            // 
            // exportLastSessionAsMissionPackToolStripMenuItem
            // 
            this.exportLastSessionAsMissionPackToolStripMenuItem.Name = "exportLastSessionAsMissionPackToolStripMenuItem";
            this.exportLastSessionAsMissionPackToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.exportLastSessionAsMissionPackToolStripMenuItem.Text = "Export Mission Pack";
            this.exportLastSessionAsMissionPackToolStripMenuItem.Click += new System.EventHandler(this.exportLastSessionAsMissionPackToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.undoToolStripMenuItem.Text = "Undo";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // performToolStripMenuItem
            // 
            this.performToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.highlightSyntaxToolStripMenuItem,
            this.autoWordSelectionToolStripMenuItem,
            this.searchAndReplaceToolStripMenuItem});
            this.performToolStripMenuItem.Name = "performToolStripMenuItem";
            this.performToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.performToolStripMenuItem.Text = "Options";
            // 
            // highlightSyntaxToolStripMenuItem
            // 
            this.highlightSyntaxToolStripMenuItem.Checked = true;
            this.highlightSyntaxToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.highlightSyntaxToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alwaysToolStripMenuItem,
            this.atOpenToolStripMenuItem});
            this.highlightSyntaxToolStripMenuItem.Name = "highlightSyntaxToolStripMenuItem";
            this.highlightSyntaxToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.highlightSyntaxToolStripMenuItem.Text = "Highlight Syntax";
            this.highlightSyntaxToolStripMenuItem.Click += new System.EventHandler(this.highlightSyntaxToolStripMenuItem_Click);
            // 
            // alwaysToolStripMenuItem
            // 
            this.alwaysToolStripMenuItem.Checked = true;
            this.alwaysToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;

            this.alwaysToolStripMenuItem.Name = "alwaysToolStripMenuItem";
            this.alwaysToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.alwaysToolStripMenuItem.Text = "Always";
            this.alwaysToolStripMenuItem.Click += new System.EventHandler(this.alwaysToolStripMenuItem_Click);
            // 
            // atOpenToolStripMenuItem
            // 
            this.atOpenToolStripMenuItem.Checked = true;
            this.atOpenToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.atOpenToolStripMenuItem.Name = "atOpenToolStripMenuItem";
            this.atOpenToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.atOpenToolStripMenuItem.Text = "At Open";
            this.atOpenToolStripMenuItem.Click += new System.EventHandler(this.atOpenToolStripMenuItem_Click);
            // 
            // autoWordSelectionToolStripMenuItem
            // 
            this.autoWordSelectionToolStripMenuItem.Name = "autoWordSelectionToolStripMenuItem";
            this.autoWordSelectionToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.autoWordSelectionToolStripMenuItem.Text = "AutoWordSelection";
            this.autoWordSelectionToolStripMenuItem.Click += new System.EventHandler(this.autoWordSelectionToolStripMenuItem_Click);
            // 
            // searchAndReplaceToolStripMenuItem
            // 
            this.searchAndReplaceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reportToolStripMenuItem,
            this.machCaseToolStripMenuItem});
            this.searchAndReplaceToolStripMenuItem.Name = "searchAndReplaceToolStripMenuItem";
            this.searchAndReplaceToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.searchAndReplaceToolStripMenuItem.Text = "Search and replace";
            // 
            // reportToolStripMenuItem
            // 
            this.reportToolStripMenuItem.Checked = true;
            this.reportToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
            this.reportToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.reportToolStripMenuItem.Text = "Report results";
            this.reportToolStripMenuItem.Click += new System.EventHandler(this.reportToolStripMenuItem_Click);
            // 
            // machCaseToolStripMenuItem
            // 
            this.machCaseToolStripMenuItem.Name = "machCaseToolStripMenuItem";
            this.machCaseToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.machCaseToolStripMenuItem.Text = "Mach Case";
            this.machCaseToolStripMenuItem.Click += new System.EventHandler(this.machCaseToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // richTextBox
            // 
            this.richTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox.Location = new System.Drawing.Point(0, 0);
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.Size = new System.Drawing.Size(498, 403);
            this.richTextBox.TabIndex = 1;
            this.richTextBox.Text = "";
            this.richTextBox.WordWrap = false;                        
            this.richTextBox.TextChanged += new System.EventHandler(this.richTextBox_TextChanged);

            // 
            // selectExportDirDialog
            // 
            this.selectExportDirDialog.HelpRequest += new System.EventHandler(this.selectExportDirDialog_HelpRequest);
            // 
            // savePBOFileDialog
            // 
            this.savePBOFileDialog.DefaultExt = "pbo";            
            this.savePBOFileDialog.Filter = "PBO file|*.pbo";
            this.savePBOFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.savePBOFileDialog_FileOk);            
            // 
            // treeView
            // 
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
                        this.treeView.ImageIndex = 10;
            this.treeView.ImageList = this.imageList;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Name = "treeView";
                        this.treeView.SelectedImageIndex = 10;
            this.treeView.Size = new System.Drawing.Size(208, 287);
            this.treeView.TabIndex = 2;
            this.treeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewAfterLabelEdit);
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewAfterSelect);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            this.imageList.Images.SetKeyName(3, "");
            this.imageList.Images.SetKeyName(4, "");
            this.imageList.Images.SetKeyName(5, "");
            this.imageList.Images.SetKeyName(6, "");
            this.imageList.Images.SetKeyName(7, "");
            this.imageList.Images.SetKeyName(8, "");
            this.imageList.Images.SetKeyName(9, "");
            this.imageList.Images.SetKeyName(10, "search4files.ico");
            this.imageList.Images.SetKeyName(11, "idr_dll.ico");
            this.imageList.Images.SetKeyName(12, "otheroptions.ico");
            this.imageList.Images.SetKeyName(13, "Computer.ico");
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.richTextBox);
            this.splitContainer1.Size = new System.Drawing.Size(710, 403);
            this.splitContainer1.SplitterDistance = 208;
            this.splitContainer1.TabIndex = 3;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.treeView);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.ReplaceAll);
            this.splitContainer2.Panel2.Controls.Add(this.FindPrev);
            this.splitContainer2.Panel2.Controls.Add(this.FindNext);
            this.splitContainer2.Panel2.Controls.Add(this.ReplaceButton);
            this.splitContainer2.Panel2.Controls.Add(this.findTextBox);
            this.splitContainer2.Panel2.Controls.Add(this.replaceTextBox);
            this.splitContainer2.Panel2.Controls.Add(this.FindButton);
            this.splitContainer2.Size = new System.Drawing.Size(208, 403);
            this.splitContainer2.SplitterDistance = 287;
            this.splitContainer2.TabIndex = 0;
            // 
            // ReplaceAll
            // 
            this.ReplaceAll.Location = new System.Drawing.Point(78, 84);
            this.ReplaceAll.Name = "ReplaceAll";
            this.ReplaceAll.Size = new System.Drawing.Size(123, 23);
            this.ReplaceAll.TabIndex = 6;
            this.ReplaceAll.Text = "Replace All in Tree";
            this.ReplaceAll.UseVisualStyleBackColor = true;
            this.ReplaceAll.Click += new System.EventHandler(this.ReplaceAll_Click);
            // 
            // FindPrev
            // 
            this.FindPrev.Location = new System.Drawing.Point(76, 29);
            this.FindPrev.Name = "FindPrev";
            this.FindPrev.Size = new System.Drawing.Size(60, 23);
            this.FindPrev.TabIndex = 5;
            this.FindPrev.Text = "Find Prev";
            this.FindPrev.UseVisualStyleBackColor = true;
            this.FindPrev.Click += new System.EventHandler(this.FindPrev_Click);
            // 
            // FindNext
            // 
            this.FindNext.Location = new System.Drawing.Point(142, 29);
            this.FindNext.Name = "FindNext";
            this.FindNext.Size = new System.Drawing.Size(60, 23);
            this.FindNext.TabIndex = 4;
            this.FindNext.Text = "Find Next";
            this.FindNext.UseVisualStyleBackColor = true;
            this.FindNext.Click += new System.EventHandler(this.FindNext_Click);
            // 
            // ReplaceButton
            // 
            this.ReplaceButton.Location = new System.Drawing.Point(12, 84);
            this.ReplaceButton.Name = "ReplaceButton";
            this.ReplaceButton.Size = new System.Drawing.Size(58, 23);
            this.ReplaceButton.TabIndex = 3;
            this.ReplaceButton.Text = "Replace";
            this.ReplaceButton.UseVisualStyleBackColor = true;
            this.ReplaceButton.Click += new System.EventHandler(this.ReplaceButton_Click);
            // 
            // findTextBox
            // 
            this.findTextBox.Location = new System.Drawing.Point(11, 3);
            this.findTextBox.Name = "findTextBox";
            this.findTextBox.Size = new System.Drawing.Size(190, 20);
            this.findTextBox.TabIndex = 0;
            // 
            // replaceTextBox
            // 
            this.replaceTextBox.Location = new System.Drawing.Point(10, 58);
            this.replaceTextBox.Name = "replaceTextBox";
            this.replaceTextBox.Size = new System.Drawing.Size(191, 20);
            this.replaceTextBox.TabIndex = 1;
            this.replaceTextBox.TextChanged += new System.EventHandler(this.replaceTextBox_TextChanged);
            // 
            // FindButton
            // 
            this.FindButton.Location = new System.Drawing.Point(12, 29);
            this.FindButton.Name = "FindButton";
            this.FindButton.Size = new System.Drawing.Size(58, 23);
            this.FindButton.TabIndex = 2;
            this.FindButton.Text = "Find First";
            this.FindButton.UseVisualStyleBackColor = true;
            this.FindButton.Click += new System.EventHandler(this.FindButton_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fn});
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(710, 22);
            this.statusStrip1.TabIndex = 2;
            // 
            // fn
            // 
            this.fn.Name = "fn";
            this.fn.Size = new System.Drawing.Size(48, 17);
            this.fn.Text = "fileName";
            this.fn.Click += new System.EventHandler(this.toolStripStatusLabel1_Click);
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainer1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(710, 403);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(710, 449);
            this.toolStripContainer1.TabIndex = 4;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "PBO file|*.pbo|Script file|*.sqs|function|*.sqf|All files|*.*";
            this.openFileDialog.Title = "Open Script or PBO";
            this.openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog_FileOk);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog_FileOk);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(710, 449);
            this.Controls.Add(this.toolStripContainer1);
                        
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "Form1";
            this.Text = "JalreVan's OFP ScriptEditor 1.0";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.Load += new System.EventHandler(this.formLoad);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
