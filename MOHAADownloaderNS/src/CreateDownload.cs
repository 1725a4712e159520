/*
 * Lets the user edit the package list as raw JSON and save it to json.txt in the run folder. Load
 * fills the box from that file when it exists. Save first parses the text as a list of
 * MOHDownloadDef and writes the text unchanged only when that yields a list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MOHAADownloaderNS.Classes;
using Newtonsoft.Json;

namespace MOHAADownloaderNS
{
    public partial class CreateDownload : Form
    {
        private string jsonFile = AppDomain.CurrentDomain.BaseDirectory + "json.txt";

        public CreateDownload()
        {
            InitializeComponent();
        }

        private void CreateDownload_Load(object sender, EventArgs e)
        {
            if (File.Exists(jsonFile))
                jsonTxt.Text = File.ReadAllText(jsonFile);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            List<MOHDownloadDef> defList = null;

            try
            {
                defList = JsonConvert.DeserializeObject<List<MOHDownloadDef>>(jsonTxt.Text);
            }
            catch (JsonException)
            {
            }

            // The text "null" parses to null without throwing, and a JsonException is swallowed
            // above, so both cases land here. A single JSON object instead of an array throws and
            // is caught there too.
            if (defList == null)
            {
                MessageBox.Show("The text is not a valid list of download definitions. Nothing was saved.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            File.WriteAllText(jsonFile, jsonTxt.Text);
        }
    }
}
