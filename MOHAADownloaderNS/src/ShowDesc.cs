/*
 * A fixed dialog showing a package's name in a bold label and its description in a read-only box.
 */
using System;
using System.Windows.Forms;

namespace MOHAADownloaderNS
{
    public partial class ShowDesc : Form
    {
        public ShowDesc(string name, string description)
        {
            InitializeComponent();
            nameLabel.Text = name;
            descTxt.Text = description;
        }

        /// <summary>
        /// Shown modally by the caller, so closing it returns control there.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
