namespace MOHAADownloaderNS
{
    partial class IconMap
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
            this.checkmarkPictureBox = new System.Windows.Forms.PictureBox();
            this.checkmarkLabel = new System.Windows.Forms.Label();
            this.XPictureBox = new System.Windows.Forms.PictureBox();
            this.XLabel = new System.Windows.Forms.Label();
            this.questionmarkPictureBox = new System.Windows.Forms.PictureBox();
            this.questionmarkLabel = new System.Windows.Forms.Label();
            this.info_i_markPictureBox = new System.Windows.Forms.PictureBox();
            this.info_i_markLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.checkmarkPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.XPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.questionmarkPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.info_i_markPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // checkmarkPictureBox
            // 
            this.checkmarkPictureBox.Image = global::MOHAADownloaderNS.Properties.Resources.checkmark;
            this.checkmarkPictureBox.Location = new System.Drawing.Point(12, 12);
            this.checkmarkPictureBox.Name = "checkmarkPictureBox";
            this.checkmarkPictureBox.Size = new System.Drawing.Size(32, 32);
            this.checkmarkPictureBox.TabIndex = 0;
            this.checkmarkPictureBox.TabStop = false;
            // 
            // checkmarkLabel
            // 
            this.checkmarkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkmarkLabel.Location = new System.Drawing.Point(56, 12);
            this.checkmarkLabel.Name = "checkmarkLabel";
            this.checkmarkLabel.Size = new System.Drawing.Size(420, 32);
            this.checkmarkLabel.TabIndex = 1;
            this.checkmarkLabel.Text = "The package is installed for this game.";
            this.checkmarkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // XPictureBox
            // 
            this.XPictureBox.Image = global::MOHAADownloaderNS.Properties.Resources.X;
            this.XPictureBox.Location = new System.Drawing.Point(12, 54);
            this.XPictureBox.Name = "XPictureBox";
            this.XPictureBox.Size = new System.Drawing.Size(32, 32);
            this.XPictureBox.TabIndex = 2;
            this.XPictureBox.TabStop = false;
            // 
            // XLabel
            // 
            this.XLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XLabel.Location = new System.Drawing.Point(56, 54);
            this.XLabel.Name = "XLabel";
            this.XLabel.Size = new System.Drawing.Size(420, 32);
            this.XLabel.TabIndex = 3;
            this.XLabel.Text = "The package is not installed for this game.";
            this.XLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // questionmarkPictureBox
            // 
            this.questionmarkPictureBox.Image = global::MOHAADownloaderNS.Properties.Resources.questionmark;
            this.questionmarkPictureBox.Location = new System.Drawing.Point(12, 96);
            this.questionmarkPictureBox.Name = "questionmarkPictureBox";
            this.questionmarkPictureBox.Size = new System.Drawing.Size(32, 32);
            this.questionmarkPictureBox.TabIndex = 4;
            this.questionmarkPictureBox.TabStop = false;
            // 
            // questionmarkLabel
            // 
            this.questionmarkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.questionmarkLabel.Location = new System.Drawing.Point(56, 96);
            this.questionmarkLabel.Name = "questionmarkLabel";
            this.questionmarkLabel.Size = new System.Drawing.Size(420, 32);
            this.questionmarkLabel.TabIndex = 5;
            this.questionmarkLabel.Text = "Some of the package's files match.";
            this.questionmarkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // info_i_markPictureBox
            // 
            this.info_i_markPictureBox.Image = global::MOHAADownloaderNS.Properties.Resources.info_i_mark;
            this.info_i_markPictureBox.Location = new System.Drawing.Point(12, 138);
            this.info_i_markPictureBox.Name = "info_i_markPictureBox";
            this.info_i_markPictureBox.Size = new System.Drawing.Size(32, 32);
            this.info_i_markPictureBox.TabIndex = 6;
            this.info_i_markPictureBox.TabStop = false;
            // 
            // info_i_markLabel
            // 
            this.info_i_markLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.info_i_markLabel.Location = new System.Drawing.Point(56, 138);
            this.info_i_markLabel.Name = "info_i_markLabel";
            this.info_i_markLabel.Size = new System.Drawing.Size(420, 32);
            this.info_i_markLabel.TabIndex = 7;
            this.info_i_markLabel.Text = "Opens the package's web page.";
            this.info_i_markLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // IconMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(488, 182);
            this.Controls.Add(this.checkmarkLabel);
            this.Controls.Add(this.checkmarkPictureBox);
            this.Controls.Add(this.XLabel);
            this.Controls.Add(this.XPictureBox);
            this.Controls.Add(this.questionmarkLabel);
            this.Controls.Add(this.questionmarkPictureBox);
            this.Controls.Add(this.info_i_markLabel);
            this.Controls.Add(this.info_i_markPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IconMap";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Icon Key Map";
            ((System.ComponentModel.ISupportInitialize)(this.checkmarkPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.XPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.questionmarkPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.info_i_markPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox checkmarkPictureBox;
        private System.Windows.Forms.Label checkmarkLabel;
        private System.Windows.Forms.PictureBox XPictureBox;
        private System.Windows.Forms.Label XLabel;
        private System.Windows.Forms.PictureBox questionmarkPictureBox;
        private System.Windows.Forms.Label questionmarkLabel;
        private System.Windows.Forms.PictureBox info_i_markPictureBox;
        private System.Windows.Forms.Label info_i_markLabel;
    }
}
