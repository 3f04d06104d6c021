using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace JALTETRA.WAR.Configure.UI
{
    /// <summary>
    /// Asks for the folder to connect to: typed, or picked with Browse.
    /// </summary>
    public class frmConnect : Form
    {
        private readonly TextBox txtFolder = new TextBox();

        public frmConnect()
        {
            Text = "Connect to Folder";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 90);

            Label lblFolder = new Label();
            lblFolder.Text = "Folder :";
            lblFolder.SetBounds(10, 14, 50, 20);
            txtFolder.Name = "txtFolder";
            txtFolder.SetBounds(64, 12, 260, 20);
            Button btnBrowse = new Button();
            btnBrowse.Text = "Browse...";
            btnBrowse.SetBounds(332, 10, 78, 24);
            btnBrowse.Click += btnBrowse_Click;
            Button btnOK = new Button();
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(250, 54, 78, 24);
            Button btnCancel = new Button();
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(332, 54, 78, 24);
            Controls.AddRange(new Control[] { lblFolder, txtFolder, btnBrowse, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// The chosen folder, without a trailing separator (frmConfigure adds one).
        /// </summary>
        public string SMFPath
        {
            get { return txtFolder.Text.Trim().TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar); }
            set { txtFolder.Text = value; }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = SMFPath;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtFolder.Text = dialog.SelectedPath;
                }
            }
        }
    }
}
