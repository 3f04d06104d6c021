// Stand-in for Infragistics.Win.UltraWinStatusBar: not the vendor's code; written from this
// project's callers. The bar shows its text.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
    public class UltraStatusBar : Label
    {
        private readonly Dictionary<Control, string> statusTexts = new Dictionary<Control, string>();

        public Appearance Appearance { get; set; }

        public override string Text
        {
            get { return UIThread.Get(this, () => base.Text); }
            set { UIThread.Run(this, () => base.Text = value); }
        }

        public void SetStatusBarText(Control control, string text)
        {
            statusTexts[control] = text;
        }
    }
}
