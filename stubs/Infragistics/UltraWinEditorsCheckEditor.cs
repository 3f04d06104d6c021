// Stand-in for Infragistics.Win.UltraWinEditors.UltraCheckEditor: not the vendor's code; written
// from this project's callers (the row edit template wizard of part 009). A check box.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraCheckEditor : CheckBox
    {
    }
}
