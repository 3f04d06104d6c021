// Stand-in for Infragistics.Win.Misc: not the vendor's code; written from this project's callers.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraButton : Button
    {
    }

    public class UltraLabel : Label
    {
        public Appearance Appearance { get; set; }
    }

    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        public Appearance Appearance { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
