// Stand-in for Infragistics.Win (FontData.Bold): not the vendor's code; written from this project's
// callers (the row edit template wizard of part 009). A plain value the controls read.
namespace Infragistics.Win
{
    public partial class FontData
    {
        public DefaultableBoolean Bold { get; set; }
    }
}
