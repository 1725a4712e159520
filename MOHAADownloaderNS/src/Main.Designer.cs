namespace MOHAADownloaderNS
{
    partial class Main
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.mohBrInstalledCB = new System.Windows.Forms.CheckBox();
            this.mohSpearInstalledCB = new System.Windows.Forms.CheckBox();
            this.mohaaInstalledCB = new System.Windows.Forms.CheckBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.mohPathLabel = new System.Windows.Forms.Label();
            this.mohPathTxt = new System.Windows.Forms.TextBox();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.launchMOHAAButton = new System.Windows.Forms.Button();
            this.launchMOHSPButton = new System.Windows.Forms.Button();
            this.launchMOHBRButton = new System.Windows.Forms.Button();
            this.DataGrid = new System.Windows.Forms.DataGridView();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.detectButton = new System.Windows.Forms.Button();
            this.dlName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dlDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.insMOHAA = new System.Windows.Forms.DataGridViewImageColumn();
            this.insMOHSH = new System.Windows.Forms.DataGridViewImageColumn();
            this.insMOHBT = new System.Windows.Forms.DataGridViewImageColumn();
            this.infoCL = new System.Windows.Forms.DataGridViewImageColumn();
            this.install = new System.Windows.Forms.DataGridViewButtonColumn();
            this.unins = new System.Windows.Forms.DataGridViewButtonColumn();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iconKeyMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMOHDownloaderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.menuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(241, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(384, 33);
            this.label1.TabIndex = 38;
            this.label1.Text = "Medal of Honor: Downloader";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MOHAADownloaderNS.Properties.Resources.bw_Cross;
            this.pictureBox1.Location = new System.Drawing.Point(805, 55);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(97, 110);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 41;
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(13, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(135, 20);
            this.label3.TabIndex = 34;
            this.label3.Text = "Games Detected:";
            // 
            // mohBrInstalledCB
            // 
            this.mohBrInstalledCB.AutoSize = true;
            this.mohBrInstalledCB.Enabled = false;
            this.mohBrInstalledCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mohBrInstalledCB.Location = new System.Drawing.Point(397, 75);
            this.mohBrInstalledCB.Name = "mohBrInstalledCB";
            this.mohBrInstalledCB.Size = new System.Drawing.Size(85, 24);
            this.mohBrInstalledCB.TabIndex = 37;
            this.mohBrInstalledCB.Text = "MOHBT";
            this.mohBrInstalledCB.UseVisualStyleBackColor = true;
            // 
            // mohSpearInstalledCB
            // 
            this.mohSpearInstalledCB.AutoSize = true;
            this.mohSpearInstalledCB.Enabled = false;
            this.mohSpearInstalledCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mohSpearInstalledCB.Location = new System.Drawing.Point(283, 75);
            this.mohSpearInstalledCB.Name = "mohSpearInstalledCB";
            this.mohSpearInstalledCB.Size = new System.Drawing.Size(88, 24);
            this.mohSpearInstalledCB.TabIndex = 36;
            this.mohSpearInstalledCB.Text = "MOHSH";
            this.mohSpearInstalledCB.UseVisualStyleBackColor = true;
            // 
            // mohaaInstalledCB
            // 
            this.mohaaInstalledCB.AutoSize = true;
            this.mohaaInstalledCB.Enabled = false;
            this.mohaaInstalledCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mohaaInstalledCB.Location = new System.Drawing.Point(170, 75);
            this.mohaaInstalledCB.Name = "mohaaInstalledCB";
            this.mohaaInstalledCB.Size = new System.Drawing.Size(87, 24);
            this.mohaaInstalledCB.TabIndex = 35;
            this.mohaaInstalledCB.Text = "MOHAA";
            this.mohaaInstalledCB.UseVisualStyleBackColor = true;
            // 
            // browseButton
            // 
            this.browseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browseButton.Location = new System.Drawing.Point(516, 107);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(97, 30);
            this.browseButton.TabIndex = 33;
            this.browseButton.Text = "&Browse...";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // mohPathLabel
            // 
            this.mohPathLabel.AutoSize = true;
            this.mohPathLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mohPathLabel.Location = new System.Drawing.Point(12, 112);
            this.mohPathLabel.Name = "mohPathLabel";
            this.mohPathLabel.Size = new System.Drawing.Size(109, 20);
            this.mohPathLabel.TabIndex = 31;
            this.mohPathLabel.Text = "MOHAA Path:";
            // 
            // mohPathTxt
            // 
            this.mohPathTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mohPathTxt.Location = new System.Drawing.Point(133, 109);
            this.mohPathTxt.Name = "mohPathTxt";
            this.mohPathTxt.ReadOnly = true;
            this.mohPathTxt.Size = new System.Drawing.Size(377, 26);
            this.mohPathTxt.TabIndex = 32;
            this.mohPathTxt.TextChanged += new System.EventHandler(this.mohPathTxt_TextChanged);
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(914, 24);
            this.menuStrip.TabIndex = 42;
            this.menuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.exitToolStripMenuItem.Text = "&Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // launchMOHAAButton
            // 
            this.launchMOHAAButton.BackgroundImage = global::MOHAADownloaderNS.Properties.Resources.mohaa;
            this.launchMOHAAButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.launchMOHAAButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.launchMOHAAButton.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.launchMOHAAButton.Location = new System.Drawing.Point(147, 525);
            this.launchMOHAAButton.Name = "launchMOHAAButton";
            this.launchMOHAAButton.Size = new System.Drawing.Size(195, 42);
            this.launchMOHAAButton.TabIndex = 43;
            this.launchMOHAAButton.Text = "Play &MOHAA";
            this.launchMOHAAButton.UseVisualStyleBackColor = true;
            this.launchMOHAAButton.Visible = false;
            this.launchMOHAAButton.Click += new System.EventHandler(this.launchMOHAAButton_Click);
            // 
            // launchMOHSPButton
            // 
            this.launchMOHSPButton.BackgroundImage = global::MOHAADownloaderNS.Properties.Resources.mohsh;
            this.launchMOHSPButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.launchMOHSPButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.launchMOHSPButton.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.launchMOHSPButton.Location = new System.Drawing.Point(358, 525);
            this.launchMOHSPButton.Name = "launchMOHSPButton";
            this.launchMOHSPButton.Size = new System.Drawing.Size(195, 42);
            this.launchMOHSPButton.TabIndex = 44;
            this.launchMOHSPButton.Text = "Play MO&HSH";
            this.launchMOHSPButton.UseVisualStyleBackColor = true;
            this.launchMOHSPButton.Visible = false;
            this.launchMOHSPButton.Click += new System.EventHandler(this.launchMOHSPButton_Click);
            // 
            // launchMOHBRButton
            // 
            this.launchMOHBRButton.BackgroundImage = global::MOHAADownloaderNS.Properties.Resources.mohbt;
            this.launchMOHBRButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.launchMOHBRButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.launchMOHBRButton.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.launchMOHBRButton.Location = new System.Drawing.Point(568, 525);
            this.launchMOHBRButton.Name = "launchMOHBRButton";
            this.launchMOHBRButton.Size = new System.Drawing.Size(195, 42);
            this.launchMOHBRButton.TabIndex = 45;
            this.launchMOHBRButton.Text = "Play MOH&BT";
            this.launchMOHBRButton.UseVisualStyleBackColor = true;
            this.launchMOHBRButton.Visible = false;
            this.launchMOHBRButton.Click += new System.EventHandler(this.launchMOHBRButton_Click);
            // 
            // DataGrid
            // 
            this.DataGrid.AllowUserToAddRows = false;
            this.DataGrid.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dlName,
            this.dlDesc,
            this.insMOHAA,
            this.insMOHSH,
            this.insMOHBT,
            this.infoCL,
            this.install,
            this.unins});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.DataGrid.Location = new System.Drawing.Point(12, 171);
            this.DataGrid.Name = "DataGrid";
            this.DataGrid.ReadOnly = true;
            this.DataGrid.RowTemplate.Height = 40;
            this.DataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGrid.Size = new System.Drawing.Size(890, 327);
            this.DataGrid.TabIndex = 46;
            this.DataGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGrid_CellClick);
            this.DataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGrid_CellDoubleClick);
            this.DataGrid.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGrid_CellMouseEnter);
            // 
            // detectButton
            // 
            this.detectButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.detectButton.Location = new System.Drawing.Point(619, 107);
            this.detectButton.Name = "detectButton";
            this.detectButton.Size = new System.Drawing.Size(97, 30);
            this.detectButton.TabIndex = 47;
            this.detectButton.Text = "&Detect";
            this.detectButton.UseVisualStyleBackColor = true;
            this.detectButton.Click += new System.EventHandler(this.detectButton_Click);
            // 
            // dlName
            // 
            this.dlName.HeaderText = "Name";
            this.dlName.Name = "dlName";
            this.dlName.ReadOnly = true;
            this.dlName.Width = 200;
            // 
            // dlDesc
            // 
            this.dlDesc.HeaderText = "Description";
            this.dlDesc.Name = "dlDesc";
            this.dlDesc.ReadOnly = true;
            this.dlDesc.Width = 235;
            // 
            // insMOHAA
            // 
            this.insMOHAA.HeaderText = "MOHAA";
            this.insMOHAA.Name = "insMOHAA";
            this.insMOHAA.ReadOnly = true;
            this.insMOHAA.Width = 75;
            // 
            // insMOHSH
            // 
            this.insMOHSH.HeaderText = "MOHSH";
            this.insMOHSH.Name = "insMOHSH";
            this.insMOHSH.ReadOnly = true;
            this.insMOHSH.Width = 75;
            // 
            // insMOHBT
            // 
            this.insMOHBT.HeaderText = "MOHBT";
            this.insMOHBT.Name = "insMOHBT";
            this.insMOHBT.ReadOnly = true;
            this.insMOHBT.Width = 75;
            // 
            // infoCL
            // 
            this.infoCL.HeaderText = "Info";
            this.infoCL.Name = "infoCL";
            this.infoCL.ReadOnly = true;
            this.infoCL.Width = 50;
            // 
            // install
            // 
            this.install.HeaderText = "Install";
            this.install.Name = "install";
            this.install.ReadOnly = true;
            this.install.Width = 60;
            // 
            // unins
            // 
            this.unins.HeaderText = "Uninstall";
            this.unins.Name = "unins";
            this.unins.ReadOnly = true;
            this.unins.Width = 75;
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iconKeyMapToolStripMenuItem,
            this.aboutMOHDownloaderToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // iconKeyMapToolStripMenuItem
            // 
            this.iconKeyMapToolStripMenuItem.Name = "iconKeyMapToolStripMenuItem";
            this.iconKeyMapToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.iconKeyMapToolStripMenuItem.Text = "&Icon Key Map";
            this.iconKeyMapToolStripMenuItem.Click += new System.EventHandler(this.iconKeyMapToolStripMenuItem_Click);
            // 
            // aboutMOHDownloaderToolStripMenuItem
            // 
            this.aboutMOHDownloaderToolStripMenuItem.Name = "aboutMOHDownloaderToolStripMenuItem";
            this.aboutMOHDownloaderToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.aboutMOHDownloaderToolStripMenuItem.Text = "&About MOH: Downloader";
            this.aboutMOHDownloaderToolStripMenuItem.Click += new System.EventHandler(this.aboutMOHDownloaderToolStripMenuItem_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(914, 622);
            this.Controls.Add(this.detectButton);
            this.Controls.Add(this.DataGrid);
            this.Controls.Add(this.launchMOHBRButton);
            this.Controls.Add(this.launchMOHSPButton);
            this.Controls.Add(this.launchMOHAAButton);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.mohBrInstalledCB);
            this.Controls.Add(this.mohSpearInstalledCB);
            this.Controls.Add(this.mohaaInstalledCB);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.mohPathLabel);
            this.Controls.Add(this.mohPathTxt);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MaximumSize = new System.Drawing.Size(1100, 700);
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MOH: Downloader";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.Main_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.CheckBox mohBrInstalledCB;
        public System.Windows.Forms.CheckBox mohSpearInstalledCB;
        public System.Windows.Forms.CheckBox mohaaInstalledCB;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.Label mohPathLabel;
        private System.Windows.Forms.TextBox mohPathTxt;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Button launchMOHAAButton;
        private System.Windows.Forms.Button launchMOHSPButton;
        private System.Windows.Forms.Button launchMOHBRButton;
        private System.Windows.Forms.DataGridView DataGrid;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Button detectButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn dlName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dlDesc;
        private System.Windows.Forms.DataGridViewImageColumn insMOHAA;
        private System.Windows.Forms.DataGridViewImageColumn insMOHSH;
        private System.Windows.Forms.DataGridViewImageColumn insMOHBT;
        private System.Windows.Forms.DataGridViewImageColumn infoCL;
        private System.Windows.Forms.DataGridViewButtonColumn install;
        private System.Windows.Forms.DataGridViewButtonColumn unins;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iconKeyMapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutMOHDownloaderToolStripMenuItem;
    }
}
