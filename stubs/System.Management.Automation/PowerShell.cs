// Stand-in for System.Management.Automation: not the vendor's code; written from this project's
// callers (PELNETOProcessScripts). The script runs in ../PowerShellHost through HostProcess.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;

namespace System.Management.Automation
{
    /// <summary>
    /// Runs the invocation in a separate host process and returns only text: each output object
    /// comes back as a PSObject wrapping its string, error records are dropped and the input
    /// collection is never read, unlike the real engine, which returns the objects themselves.
    /// </summary>
    public class PSObject
    {
        internal PSObject(object baseObject)
        {
            BaseObject = baseObject;
        }

        public object BaseObject { get; }

        public override string ToString()
        {
            return BaseObject.ToString();
        }
    }

    public class ErrorRecord
    {
        internal ErrorRecord(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }
    }

    /// <summary>
    /// Carries no Index here; the real event arguments give the index of the added item, and this
    /// PSDataCollection has no indexer or Count to read one with.
    /// </summary>
    public class DataAddedEventArgs : EventArgs
    {
    }

    public class PSDataCollection<T>
    {
        List<T> items = new List<T>();

        public event EventHandler<DataAddedEventArgs> DataAdded;

        internal void Add(T item)
        {
            lock (items)
            {
                items.Add(item);
            }
            DataAdded?.Invoke(this, new DataAddedEventArgs());
        }

        /// <summary>
        /// Returns what is buffered and empties the buffer.
        /// </summary>
        public Collection<T> ReadAll()
        {
            lock (items)
            {
                Collection<T> all = new Collection<T>(new List<T>(items));
                items.Clear();
                return all;
            }
        }
    }

    /// <summary>
    /// The real enum also has NotStarted, Stopping and Disconnected, and its members have other
    /// numeric values.
    /// </summary>
    public enum PSInvocationState
    {
        Running,
        Stopped,
        Completed,
        Failed
    }

    public class PSInvocationStateInfo
    {
        internal PSInvocationStateInfo(PSInvocationState state, Exception reason)
        {
            State = state;
            Reason = reason;
        }

        public PSInvocationState State { get; }

        public Exception Reason { get; }
    }

    public class PSInvocationStateChangedEventArgs : EventArgs
    {
        internal PSInvocationStateChangedEventArgs(PSInvocationStateInfo info)
        {
            InvocationStateInfo = info;
        }

        public PSInvocationStateInfo InvocationStateInfo { get; }
    }

    internal class AsyncResult : IAsyncResult
    {
        ManualResetEvent done = new ManualResetEvent(false);
        AsyncCallback callback;

        internal AsyncResult(AsyncCallback callback, object state)
        {
            this.callback = callback;
            AsyncState = state;
        }

        public object AsyncState { get; }

        public WaitHandle AsyncWaitHandle { get { return done; } }

        public bool CompletedSynchronously { get { return false; } }

        public bool IsCompleted { get { return done.WaitOne(0); } }

        internal void Complete()
        {
            done.Set();
            callback?.Invoke(this);
        }
    }

    public sealed class PowerShell : IDisposable
    {
        HostProcess host = new HostProcess();
        AsyncResult invokeResult;
        AsyncResult stopResult;
        Exception reason;
        object output;

        public event EventHandler<PSInvocationStateChangedEventArgs> InvocationStateChanged;

        public static PowerShell Create()
        {
            return new PowerShell();
        }

        public PowerShell AddScript(string script)
        {
            host.AddScript(script);
            return this;
        }

        public PowerShell AddParameter(string parameterName, object value)
        {
            host.AddParameter(parameterName, value);
            return this;
        }

        /// <summary>
        /// Runs on a thread of its own: raises Running, adds each output object to output as it
        /// comes, then raises Completed, Failed (with the error as Reason) or Stopped.
        /// </summary>
        public IAsyncResult BeginInvoke<TInput, TOutput>(PSDataCollection<TInput> input, PSDataCollection<TOutput> output)
        {
            this.output = output;
            invokeResult = new AsyncResult(null, null);
            Thread thread = new Thread(() =>
            {
                PSInvocationState state = PSInvocationState.Completed;
                Raise(PSInvocationState.Running);
                try
                {
                    host.Run(text => output.Add((TOutput)(object)new PSObject(text)), message => { });
                }
                catch (Exception ex)
                {
                    state = PSInvocationState.Failed;
                    reason = ex;
                }
                if (host.Stopping)
                {
                    state = PSInvocationState.Stopped;
                    // A stopped run ends in EndInvoke with a plain Exception, where the real
                    // engine throws PipelineStoppedException.
                    reason = new Exception("The pipeline has been stopped.");
                }
                Raise(state);
                AsyncResult stop;
                lock (this)
                {
                    invokeResult.Complete();
                    stop = stopResult;
                }
                stop?.Complete();
            });
            thread.IsBackground = true;
            thread.Start();
            return invokeResult;
        }

        void Raise(PSInvocationState state)
        {
            InvocationStateChanged?.Invoke(this, new PSInvocationStateChangedEventArgs(new PSInvocationStateInfo(state, state == PSInvocationState.Failed ? reason : null)));
        }

        public IAsyncResult BeginStop(AsyncCallback callback, object state)
        {
            bool done;
            lock (this)
            {
                stopResult = new AsyncResult(callback, state);
                done = invokeResult == null || invokeResult.IsCompleted;
            }
            host.Stop();
            if (done)
            {
                stopResult.Complete();
            }
            return stopResult;
        }

        public void EndStop(IAsyncResult asyncResult)
        {
            if (asyncResult == null || asyncResult != stopResult)
            {
                throw new ArgumentException("The IAsyncResult was not returned by BeginStop of this PowerShell.", "asyncResult");
            }
            asyncResult.AsyncWaitHandle.WaitOne();
        }

        /// <summary>
        /// Waits for the invocation; throws its error if it failed or was stopped.
        /// </summary>
        public PSDataCollection<PSObject> EndInvoke(IAsyncResult asyncResult)
        {
            if (asyncResult == null || asyncResult != invokeResult)
            {
                throw new ArgumentException("The IAsyncResult was not returned by BeginInvoke of this PowerShell.", "asyncResult");
            }
            asyncResult.AsyncWaitHandle.WaitOne();
            if (reason != null)
            {
                throw reason;
            }
            return output as PSDataCollection<PSObject>;
        }

        public void Dispose()
        {
            host.Stop();
        }
    }
}
