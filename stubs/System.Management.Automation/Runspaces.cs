// Stand-in for System.Management.Automation: not the vendor's code; written from this project's
// callers (PELNETOHelper.RunScript). The pipeline runs in ../PowerShellHost through HostProcess.
using System;
using System.Collections.ObjectModel;

namespace System.Management.Automation.Runspaces
{
    public static class RunspaceFactory
    {
        public static Runspace CreateRunspace()
        {
            return new Runspace();
        }
    }

    public class Runspace : IDisposable
    {
        internal Runspace()
        {
        }

        public void Open()
        {
        }

        public void Close()
        {
        }

        public void Dispose()
        {
        }

        public Pipeline CreatePipeline()
        {
            return new Pipeline();
        }
    }

    public class CommandCollection
    {
        internal HostProcess Host = new HostProcess();

        public void AddScript(string scriptContents)
        {
            Host.AddScript(scriptContents);
        }

        public void Add(string command)
        {
            Host.AddCommand(command);
        }
    }

    public class PipelineReader<T>
    {
        internal Collection<T> Records = new Collection<T>();

        public int Count { get { return Records.Count; } }

        /// <summary>
        /// Returns every object the reader holds and empties it.
        /// </summary>
        public Collection<T> ReadToEnd()
        {
            Collection<T> all = Records;
            Records = new Collection<T>();
            return all;
        }
    }

    public class Pipeline
    {
        internal Pipeline()
        {
        }

        public CommandCollection Commands { get; } = new CommandCollection();

        public PipelineReader<object> Error { get; } = new PipelineReader<object>();

        /// <summary>
        /// Runs the commands and returns their output; throws the terminating error, with the
        /// error records in Error.
        /// </summary>
        public Collection<PSObject> Invoke()
        {
            Collection<PSObject> output = new Collection<PSObject>();
            Commands.Host.Run(text => output.Add(new PSObject(text)), message => Error.Records.Add(new PSObject(new ErrorRecord(new Exception(message)))));
            return output;
        }
    }
}
