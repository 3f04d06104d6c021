// Stand-in helper for stubs/System.Management.Automation: not the vendor's code; written from
// this project's callers. Reads one invocation from stdin ("S script", "C command",
// "P name typecode value", texts in base64), runs it with Microsoft.PowerShell.SDK and writes
// "O text" per output object as it comes, "E message" per error record, "F message" on a
// terminating error.
using System;
using System.Globalization;
using System.Management.Automation;
using System.Text;

static class Program
{
    static string Text(string b64)
    {
        return Encoding.UTF8.GetString(Convert.FromBase64String(b64));
    }

    static void Send(string tag, string text)
    {
        Console.Out.WriteLine(tag + " " + Convert.ToBase64String(Encoding.UTF8.GetBytes(text ?? "")));
    }

    static void Main()
    {
        PowerShell powershell = PowerShell.Create();
        string line;
        while ((line = Console.In.ReadLine()) != null)
        {
            string[] fields = line.Split(' ');
            if (fields[0] == "S")
            {
                powershell.AddScript(Text(fields[1]));
            }
            else if (fields[0] == "C")
            {
                powershell.AddCommand(Text(fields[1]));
            }
            else if (fields[0] == "P")
            {
                powershell.AddParameter(Text(fields[1]), Convert.ChangeType(Text(fields[3]), Enum.Parse<TypeCode>(fields[2]), CultureInfo.InvariantCulture));
            }
        }
        PSDataCollection<PSObject> output = new PSDataCollection<PSObject>();
        output.DataAdded += (s, e) => Send("O", output[e.Index]?.ToString());
        powershell.Streams.Error.DataAdded += (s, e) => Send("E", powershell.Streams.Error[e.Index].Exception.Message);
        try
        {
            powershell.Invoke<PSObject, PSObject>(null, output, null);
        }
        catch (Exception ex)
        {
            Send("F", ex.Message);
        }
    }
}
