// Stand-in for Infragistics.Win.FormattedLinkLabel: not the vendor's code; written from this
// project's callers (the row edit template wizard). The label shows its formatted
// Value as plain text: each paragraph or line break starts a line, other markup is dropped.
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Infragistics.Win.FormattedLinkLabel
{
    public class UltraFormattedLinkLabel : Label
    {
        private object value;

        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                string text = Regex.Replace(System.Convert.ToString(value), @"</p>\s*<p[^>]*>|<br\s*/?>", "\n", RegexOptions.IgnoreCase);
                Text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", ""));
            }
        }
    }
}
