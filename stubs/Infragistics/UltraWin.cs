// Stand-in for Infragistics.Win: not the vendor's code; written from this project's callers.
// Appearances, fonts and the styling enumerations are plain values that the controls hold.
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

    public partial class FontData
    {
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

    public class ValueListItemsCollection : IEnumerable
    {
        private readonly List<ValueListItem> items = new List<ValueListItem>();
        internal event EventHandler Changed;

        public int Count
        {
            get { return items.Count; }
        }

        public ValueListItem this[int index]
        {
            get { return items[index]; }
        }

        public void AddRange(ValueListItem[] values)
        {
            items.AddRange(values);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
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
        /// Queues the action on the window's thread without waiting for it.
        /// </summary>
        public static void Post(Control control, Action action)
        {
            if (control.InvokeRequired)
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
