/*
 * A dialog whose path box starts at the user's Documents folder; the path can be typed or picked
 * through a folder browser. It closes with OK only when that folder exists, after which the caller
 * reads ClientPath.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Lib;

namespace Start
{
    /// <summary>Asks for the folder of this machine where the server's backup file is copied.</summary>
    public partial class frmClientBackup : frmBase
    {
        public frmClientBackup()
        {
            InitializeComponent();
            tbPath.Text = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        }

        public string ClientPath { get { return tbPath.Text; } }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog { SelectedPath = ClientPath })
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    tbPath.Text = dialog.SelectedPath;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // If the folder is missing, the dialog stays open with the path unchanged so the user
            // can correct it.
            if (Directory.Exists(ClientPath))
                DialogResult = DialogResult.OK;
            else
                MsgLib.Alarm("پوشه " + ClientPath + " وجود ندارد.");
        }
    }
}
