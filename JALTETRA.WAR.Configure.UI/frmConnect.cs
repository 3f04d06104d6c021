using System.IO;
using System.Windows.Forms;

namespace JALTETRA.WAR.Configure.UI
{
    /// <summary>
    /// Asks for the folder to connect to.
    /// </summary>
    public partial class frmConnect : Form
    {
        public frmConnect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The typed folder, without a trailing separator (frmConfigure adds one).
        /// </summary>
        public string SMFPath
        {
            get { return txtFolder.Text.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar); }
        }
    }
}
