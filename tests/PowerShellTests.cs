/*
 * Runs PowerShell through PELNETOHelper.RunScript: object output comes back as formatted table
 * text, and a throwing script yields a string starting with WARScriptFailed and its message rather
 * than an exception.
 */
using JALTETRA.WAR.Helper;
using Xunit;

namespace JALTETRA.Tests
{
    public class PowerShellTests
    {
        [Fact]
        public void RunScriptReturnsTheFormattedOutputOfARealScript()
        {
            string output = new PELNETOHelper().RunScript("$items = 'b','a','c' | Sort-Object\n[pscustomobject]@{ First = $items[0]; Total = 6 * 7 }");

            Assert.Matches(@"First\s+Total\s*\n-+\s+-+\s*\na\s+42", output.Replace("\r", ""));
        }

        [Fact]
        public void RunScriptReportsAThrowingScript()
        {
            string output = new PELNETOHelper().RunScript("'before'\nthrow 'disk is full'");

            Assert.StartsWith("WARScriptFailed. Error : disk is full", output);
        }
    }
}
