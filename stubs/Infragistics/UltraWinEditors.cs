// Stand-in for Infragistics.Win.UltraWinEditors: not the vendor's code; written from this project's
// callers. A text box, a date editor and a set of option buttons that show and return their values,
// and a check box (for the row edit template wizard).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        /// <summary>
        /// The Appearance is only stored and never applied to the box, unlike Infragistics, where
        /// it sets the editor's colours and font.
        /// </summary>
        public Appearance Appearance { get; set; }

        public ScrollBars Scrollbars
        {
            get { return ScrollBars; }
            set { ScrollBars = value; }
        }

        public override string Text
        {
            get { return UIThread.Get(this, () => base.Text); }
            set { UIThread.Run(this, () => base.Text = value); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class UltraCheckEditor : CheckBox
    {
    }

    public class UltraDateTimeEditor : Control, ISupportInitialize
    {
        private readonly DateTimePicker picker = new DateTimePicker();

        public UltraDateTimeEditor()
        {
            picker.Format = DateTimePickerFormat.Short;
            picker.Dock = DockStyle.Fill;
            Controls.Add(picker);
        }

        public Appearance Appearance { get; set; }

        public object Value
        {
            get { return DateTime; }
            // A null Value becomes DateTime.MinValue through Convert.ToDateTime, which the
            // DateTimePicker refuses with an ArgumentOutOfRangeException; Infragistics' date
            // editor takes null as an empty value.
            set { DateTime = Convert.ToDateTime(value); }
        }

        public DateTime DateTime
        {
            get { return UIThread.Get(this, () => picker.Value); }
            set { UIThread.Run(this, () => picker.Value = value); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// One option button per item, stacked; CheckedIndex is the checked one.
    /// </summary>
    public class UltraOptionSet : Control, ISupportInitialize
    {
        private int checkedIndex = -1;
        private bool updating;

        public UltraOptionSet()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Items.Changed += (s, e) => ShowItems();
        }

        public event EventHandler ValueChanged;

        public ValueListItemsCollection Items { get; } = new ValueListItemsCollection();
        public Color BackColorInternal { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public Appearance ItemAppearance { get; set; }
        public int ItemSpacingHorizontal { get; set; }
        public int ItemSpacingVertical { get; set; }

        public int CheckedIndex
        {
            get { return checkedIndex; }
            set
            {
                if (value == checkedIndex)
                {
                    return;
                }
                checkedIndex = value;
                updating = true;
                for (int i = 0; i < Controls.Count; i++)
                {
                    ((RadioButton)Controls[i]).Checked = i == value;
                }
                updating = false;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void ShowItems()
        {
            Controls.Clear();
            int height = Items.Count == 0 ? 0 : Math.Min(20, Math.Max(14, (Height - ItemSpacingVertical * (Items.Count - 1)) / Items.Count));
            for (int i = 0; i < Items.Count; i++)
            {
                int index = i;
                RadioButton button = new RadioButton();
                button.Text = Items[i].DisplayText;
                button.SetBounds(0, i * (height + ItemSpacingVertical), Width, height);
                button.Checked = i == checkedIndex;
                button.CheckedChanged += (s, e) =>
                {
                    if (!updating && button.Checked)
                    {
                        CheckedIndex = index;
                    }
                };
                Controls.Add(button);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ShowItems();
        }
    }
}
