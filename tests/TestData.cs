using System;
using System.IO;
using System.Text;
using JALTETRA.WAR.Helper;

namespace JALTETRA.Tests
{
    /// <summary>
    /// Test data the tests make themselves: fresh folders and encrypted script files.
    /// </summary>
    static class TestData
    {
        public const string ParamScript =
            "<#\n.DESCRIPTION_START\nAdds a number to the input.\n.DESCRIPTION_END\n" +
            ".PARAMETERS_START int|Number|$5|Number to add|The number added to 10, bool|Loud|$false|Loud|Writes a second line .PARAMETERS_END\n#>\n" +
            "param([int]$Number, [bool]$Loud, $UseSyslogs)\n\"Sum is $(10 + $Number)\"\nif ($Loud) { \"Loud is on\" }\n";

        public const string PlainScript = "<#\nNo description tags here\n#>\n\"Hello from plain\"\n";

        public static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "jaltetra-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Writes a script file in the encrypted format the scripts folder holds.
        /// </summary>
        public static string WriteEncryptedScript(string folder, string name, string text)
        {
            string path = Path.Combine(folder, name + ".ps1");
            File.WriteAllBytes(path, PELNETOTripleDESProvider.Transform(Encoding.UTF8.GetBytes(text), Guid.Empty, true));
            return path;
        }
    }
}
