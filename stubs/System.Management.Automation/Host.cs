// Stand-in for System.Management.Automation: not the vendor's code. PELNETOHelper names this
// namespace in a using line and uses none of its types.
namespace System.Management.Automation.Host
{
    internal class Unused
    {
    }
}
