namespace Quest
{
    partial class QuestForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Create and lay out the controls of the window.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.loadFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.roomLabel = new System.Windows.Forms.Label();
            this.scoreLabel = new System.Windows.Forms.Label();
            this.outputTextBox = new System.Windows.Forms.TextBox();
            this.itemsLabel = new System.Windows.Forms.Label();
            this.itemsListBox = new System.Windows.Forms.ListBox();
            this.passagesLabel = new System.Windows.Forms.Label();
            this.passagesListBox = new System.Windows.Forms.ListBox();
            this.inventoryLabel = new System.Windows.Forms.Label();
            this.inventoryListBox = new System.Windows.Forms.ListBox();
            this.playPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.lookButton = new System.Windows.Forms.Button();
            this.goButton = new System.Windows.Forms.Button();
            this.lookAtButton = new System.Windows.Forms.Button();
            this.takeButton = new System.Windows.Forms.Button();
            this.useButton = new System.Windows.Forms.Button();
            this.talkButton = new System.Windows.Forms.Button();
            this.combineButton = new System.Windows.Forms.Button();
            this.menuStrip.SuspendLayout();
            this.playPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.helpMenu});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(640, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openMenuItem,
            this.saveMenuItem,
            this.loadMenuItem,
            this.exitMenuItem});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Text = "&File";
            // 
            // openMenuItem
            // 
            this.openMenuItem.Name = "openMenuItem";
            this.openMenuItem.Text = "&Open game...";
            this.openMenuItem.Click += new System.EventHandler(this.openMenuItem_Click);
            // 
            // saveMenuItem
            // 
            this.saveMenuItem.Enabled = false;
            this.saveMenuItem.Name = "saveMenuItem";
            this.saveMenuItem.Text = "&Save game...";
            this.saveMenuItem.Click += new System.EventHandler(this.saveMenuItem_Click);
            // 
            // loadMenuItem
            // 
            this.loadMenuItem.Enabled = false;
            this.loadMenuItem.Name = "loadMenuItem";
            this.loadMenuItem.Text = "&Load game...";
            this.loadMenuItem.Click += new System.EventHandler(this.loadMenuItem_Click);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Text = "E&xit";
            this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutMenuItem});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Text = "&Help";
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Enabled = false;
            this.aboutMenuItem.Name = "aboutMenuItem";
            this.aboutMenuItem.Text = "&About";
            this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Game files (*.txt)|*.txt|All files (*.*)|*.*";
            this.openFileDialog.Title = "Open game";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Saved games (*.sav)|*.sav|All files (*.*)|*.*";
            this.saveFileDialog.Title = "Save game";
            // 
            // loadFileDialog
            // 
            this.loadFileDialog.Filter = "Saved games (*.sav)|*.sav|All files (*.*)|*.*";
            this.loadFileDialog.Title = "Load game";
            // 
            // roomLabel
            // 
            this.roomLabel.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
            this.roomLabel.Location = new System.Drawing.Point(12, 32);
            this.roomLabel.Name = "roomLabel";
            this.roomLabel.Size = new System.Drawing.Size(400, 20);
            this.roomLabel.TabIndex = 1;
            // 
            // scoreLabel
            // 
            this.scoreLabel.Location = new System.Drawing.Point(424, 32);
            this.scoreLabel.Name = "scoreLabel";
            this.scoreLabel.Size = new System.Drawing.Size(204, 20);
            this.scoreLabel.TabIndex = 2;
            // 
            // outputTextBox
            // 
            this.outputTextBox.Location = new System.Drawing.Point(12, 56);
            this.outputTextBox.Multiline = true;
            this.outputTextBox.Name = "outputTextBox";
            this.outputTextBox.ReadOnly = true;
            this.outputTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.outputTextBox.Size = new System.Drawing.Size(400, 300);
            this.outputTextBox.TabIndex = 3;
            // 
            // itemsLabel
            // 
            this.itemsLabel.Location = new System.Drawing.Point(424, 56);
            this.itemsLabel.Name = "itemsLabel";
            this.itemsLabel.Size = new System.Drawing.Size(204, 16);
            this.itemsLabel.TabIndex = 4;
            this.itemsLabel.Text = "Items here:";
            // 
            // itemsListBox
            // 
            this.itemsListBox.DisplayMember = "Name";
            this.itemsListBox.Location = new System.Drawing.Point(424, 74);
            this.itemsListBox.Name = "itemsListBox";
            this.itemsListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.itemsListBox.Size = new System.Drawing.Size(204, 82);
            this.itemsListBox.TabIndex = 5;
            // 
            // passagesLabel
            // 
            this.passagesLabel.Location = new System.Drawing.Point(424, 162);
            this.passagesLabel.Name = "passagesLabel";
            this.passagesLabel.Size = new System.Drawing.Size(204, 16);
            this.passagesLabel.TabIndex = 6;
            this.passagesLabel.Text = "Passages:";
            // 
            // passagesListBox
            // 
            this.passagesListBox.DisplayMember = "Name";
            this.passagesListBox.Location = new System.Drawing.Point(424, 180);
            this.passagesListBox.Name = "passagesListBox";
            this.passagesListBox.Size = new System.Drawing.Size(204, 56);
            this.passagesListBox.TabIndex = 7;
            // 
            // inventoryLabel
            // 
            this.inventoryLabel.Location = new System.Drawing.Point(424, 242);
            this.inventoryLabel.Name = "inventoryLabel";
            this.inventoryLabel.Size = new System.Drawing.Size(204, 16);
            this.inventoryLabel.TabIndex = 8;
            this.inventoryLabel.Text = "Inventory:";
            // 
            // inventoryListBox
            // 
            this.inventoryListBox.DisplayMember = "Name";
            this.inventoryListBox.Location = new System.Drawing.Point(424, 260);
            this.inventoryListBox.Name = "inventoryListBox";
            this.inventoryListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.inventoryListBox.Size = new System.Drawing.Size(204, 96);
            this.inventoryListBox.TabIndex = 9;
            // 
            // playPanel
            // 
            this.playPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lookButton,
            this.goButton,
            this.lookAtButton,
            this.takeButton,
            this.useButton,
            this.talkButton,
            this.combineButton});
            this.playPanel.Enabled = false;
            this.playPanel.Location = new System.Drawing.Point(9, 366);
            this.playPanel.Name = "playPanel";
            this.playPanel.Size = new System.Drawing.Size(622, 32);
            this.playPanel.TabIndex = 10;
            // 
            // lookButton
            // 
            this.lookButton.Name = "lookButton";
            this.lookButton.Size = new System.Drawing.Size(82, 26);
            this.lookButton.TabIndex = 0;
            this.lookButton.Text = "Look";
            this.lookButton.Click += new System.EventHandler(this.lookButton_Click);
            // 
            // goButton
            // 
            this.goButton.Name = "goButton";
            this.goButton.Size = new System.Drawing.Size(82, 26);
            this.goButton.TabIndex = 1;
            this.goButton.Text = "Go";
            this.goButton.Click += new System.EventHandler(this.goButton_Click);
            // 
            // lookAtButton
            // 
            this.lookAtButton.Name = "lookAtButton";
            this.lookAtButton.Size = new System.Drawing.Size(82, 26);
            this.lookAtButton.TabIndex = 2;
            this.lookAtButton.Text = "Look at";
            this.lookAtButton.Click += new System.EventHandler(this.lookAtButton_Click);
            // 
            // takeButton
            // 
            this.takeButton.Name = "takeButton";
            this.takeButton.Size = new System.Drawing.Size(82, 26);
            this.takeButton.TabIndex = 3;
            this.takeButton.Text = "Take";
            this.takeButton.Click += new System.EventHandler(this.takeButton_Click);
            // 
            // useButton
            // 
            this.useButton.Name = "useButton";
            this.useButton.Size = new System.Drawing.Size(82, 26);
            this.useButton.TabIndex = 4;
            this.useButton.Text = "Use";
            this.useButton.Click += new System.EventHandler(this.useButton_Click);
            // 
            // talkButton
            // 
            this.talkButton.Name = "talkButton";
            this.talkButton.Size = new System.Drawing.Size(82, 26);
            this.talkButton.TabIndex = 5;
            this.talkButton.Text = "Talk to";
            this.talkButton.Click += new System.EventHandler(this.talkButton_Click);
            // 
            // combineButton
            // 
            this.combineButton.Name = "combineButton";
            this.combineButton.Size = new System.Drawing.Size(82, 26);
            this.combineButton.TabIndex = 6;
            this.combineButton.Text = "Combine";
            this.combineButton.Click += new System.EventHandler(this.combineButton_Click);
            // 
            // QuestForm
            // 
            this.ClientSize = new System.Drawing.Size(640, 406);
            this.Controls.Add(this.playPanel);
            this.Controls.Add(this.inventoryListBox);
            this.Controls.Add(this.inventoryLabel);
            this.Controls.Add(this.passagesListBox);
            this.Controls.Add(this.passagesLabel);
            this.Controls.Add(this.itemsListBox);
            this.Controls.Add(this.itemsLabel);
            this.Controls.Add(this.outputTextBox);
            this.Controls.Add(this.scoreLabel);
            this.Controls.Add(this.roomLabel);
            this.Controls.Add(this.menuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.Name = "QuestForm";
            this.Text = "Quest";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.playPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem openMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog loadFileDialog;
        private System.Windows.Forms.Label roomLabel;
        private System.Windows.Forms.Label scoreLabel;
        private System.Windows.Forms.TextBox outputTextBox;
        private System.Windows.Forms.Label itemsLabel;
        private System.Windows.Forms.ListBox itemsListBox;
        private System.Windows.Forms.Label passagesLabel;
        private System.Windows.Forms.ListBox passagesListBox;
        private System.Windows.Forms.Label inventoryLabel;
        private System.Windows.Forms.ListBox inventoryListBox;
        private System.Windows.Forms.FlowLayoutPanel playPanel;
        private System.Windows.Forms.Button lookButton;
        private System.Windows.Forms.Button goButton;
        private System.Windows.Forms.Button lookAtButton;
        private System.Windows.Forms.Button takeButton;
        private System.Windows.Forms.Button useButton;
        private System.Windows.Forms.Button talkButton;
        private System.Windows.Forms.Button combineButton;
    }
}
