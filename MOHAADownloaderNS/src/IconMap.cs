/*
 * A fixed dialog pairing each of four icons with its meaning.
 */
using System;
using System.Windows.Forms;

namespace MOHAADownloaderNS
{
    public partial class IconMap : Form
    {
        public IconMap()
        {
            InitializeComponent();
        }
    }
}
