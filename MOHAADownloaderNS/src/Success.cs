/*
 * A fixed dialog that shows the given message in a label until OK, its accept button, closes it.
 */
using System;
using System.Windows.Forms;

namespace MOHAADownloaderNS
{
    public partial class Success : Form
    {
        public Success(string message)
        {
            InitializeComponent();
            messageLabel.Text = message;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
