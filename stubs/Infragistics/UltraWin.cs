// Stand-in for Infragistics.Win: not the vendor's code; written from this project's callers.
// Appearances, fonts and the styling enumerations are plain values that the controls hold. Also here:
// what the other namespaces' controls share for work from BackgroundWorker threads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum Alpha { Default, Opaque, Transparent }
    public enum AutoCompleteMode { Default, None, Append }
    public enum DefaultableBoolean { Default, True, False }
    public enum EmbeddableElementDisplayStyle { Default }
    public enum GradientAlignment { Default, Element }
    public enum GradientStyle { Default, None, Vertical, Horizontal }
    public enum HeaderStyle { Default, WindowsXPCommand }
    public enum TextTrimming { Default, EllipsisCharacter }
    public enum UIElementBorderStyle { Default, Dotted, Rounded1, Solid }

    public class FontData
    {
        public DefaultableBoolean Bold { get; set; }
        public string BoldAsString { get; set; }
        public string Name { get; set; }
        public float SizeInPoints { get; set; }
    }

    public class Appearance
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColor2 { get; set; }
        public FontData FontData { get; } = new FontData();
        public Color ForeColor { get; set; }
        public object Image { get; set; }
        public string TextHAlignAsString { get; set; }
        public string TextVAlignAsString { get; set; }
        public TextTrimming TextTrimming { get; set; }
        public Alpha ThemedElementAlpha { get; set; }
    }

    public class ValueListItem
    {
        public object DataValue { get; set; }
        public string DisplayText { get; set; }
    }

    /// <summary>
    /// Adding a range of items tells the option set to show them.
    /// </summary>
    public class ValueListItemsCollection : List<ValueListItem>
    {
        internal event EventHandler Changed;

        public void AddRange(ValueListItem[] values)
        {
            base.AddRange(values);
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A list that BackgroundWorker threads change while the window's thread shows it: each read
    /// takes the list's lock, and enumeration goes over a copy.
    /// </summary>
    public abstract class LockedCollection<T> : IEnumerable
    {
        protected readonly List<T> Items = new List<T>();

        public int Count
        {
            get { lock (Items) { return Items.Count; } }
        }

        public T this[int index]
        {
            get { lock (Items) { return Items[index]; } }
        }

        public IEnumerator GetEnumerator()
        {
            return ToArray().GetEnumerator();
        }

        internal T[] ToArray()
        {
            lock (Items)
            {
                return Items.ToArray();
            }
        }
    }

    /// <summary>
    /// The forms fill some controls from BackgroundWorker threads; the controls pass their own
    /// window work to the thread that owns the window.
    /// </summary>
    internal static class UIThread
    {
        public static void Run(Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }

        public static T Get<T>(Control control, Func<T> func)
        {
            return control.InvokeRequired ? (T)control.Invoke(func) : func();
        }

        /// <summary>
        /// Queues the action on the window's thread once the window exists; runs it now before.
        /// </summary>
        public static void Later(Control control, Action action)
        {
            if (control.IsHandleCreated)
            {
                control.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
