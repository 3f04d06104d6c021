// Stand-in for System.Management.Automation: not the vendor's code; written from this project's
// callers. Runs one invocation in ../PowerShellHost (the real engine on .NET 10), found in the
// PowerShellHost folder beside this assembly. Protocol, one line each, texts in base64:
// to the host "S script", "C command", "P name typecode value"; back "O text", "E message", "F message".
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;

namespace System.Management.Automation
{
    internal class HostProcess
    {
        List<string> request = new List<string>();
        Process process;
        internal bool Stopping;

        static string Code(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        internal void AddScript(string script)
        {
            request.Add("S " + Code(script));
        }

        internal void AddCommand(string command)
        {
            request.Add("C " + Code(command));
        }

        internal void AddParameter(string name, object value)
        {
            request.Add("P " + Code(name) + " " + Convert.GetTypeCode(value) + " " + Code(Convert.ToString(value, CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Runs the invocation, calling onOutput and onError for each record as it comes; throws
        /// the terminating error unless the run was stopped.
        /// </summary>
        internal void Run(Action<string> onOutput, Action<string> onError)
        {
            string folder = Path.GetDirectoryName(new Uri(typeof(HostProcess).Assembly.CodeBase).LocalPath);
            ProcessStartInfo info = new ProcessStartInfo("dotnet", "\"" + Path.Combine(folder, "PowerShellHost", "PowerShellHost.dll") + "\"");
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            lock (this)
            {
                process = Process.Start(info);
                if (Stopping)
                {
                    Stop();
                }
            }
            foreach (string line in request)
            {
                process.StandardInput.WriteLine(line);
            }
            process.StandardInput.Close();
            string failure = null;
            string reply;
            while ((reply = process.StandardOutput.ReadLine()) != null)
            {
                string[] fields = reply.Split(' ');
                string text = fields.Length == 2 ? Encoding.UTF8.GetString(Convert.FromBase64String(fields[1])) : null;
                if (Stopping || text == null)
                {
                    continue;
                }
                if (fields[0] == "O")
                {
                    onOutput(text);
                }
                else if (fields[0] == "E")
                {
                    onError(text);
                }
                else if (fields[0] == "F")
                {
                    failure = text;
                }
            }
            process.WaitForExit();
            if (Stopping)
            {
                return;
            }
            if (failure == null && process.ExitCode != 0)
            {
                failure = "PowerShellHost exited with code " + process.ExitCode;
            }
            if (failure != null)
            {
                throw new Exception(failure);
            }
        }

        internal void Stop()
        {
            lock (this)
            {
                Stopping = true;
                try
                {
                    if (process != null && !process.HasExited)
                    {
                        process.Kill();
                    }
                }
                catch (InvalidOperationException)
                {
                }
                catch (System.ComponentModel.Win32Exception)
                {
                }
            }
        }
    }
}
