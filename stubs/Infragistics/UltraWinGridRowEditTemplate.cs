// Stand-in for Infragistics.Win.UltraWinGrid (the band layout and the row edit template): not the
// vendor's code; written from this project's callers (the row edit template wizard of part 009).
// A grid's bands are the ones its designer lists, in that order: each knows its index, its parent
// band (by the parent index the designer gives it) and its grid from the time it is added; a
// column whose key is a child band's key stands for that band (it is chaptered). Linking a band to
// a row edit template tells the template its band, and through it its grid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class BandsSerializer
    {
        internal UltraGridLayout Layout;

        internal List<UltraGridBand> List
        {
            get { return bands; }
        }
    }

    public partial class UltraGridLayout
    {
        internal UltraGridBase Grid;

        public UltraGridLayout()
        {
            BandsSerializer.Layout = this;
        }

        public BandsCollection Bands
        {
            get { return new BandsCollection(this); }
        }
    }

    public abstract partial class UltraGridBase
    {
        protected UltraGridBase()
        {
            DisplayLayout.Grid = this;
        }
    }

    public class BandsCollection : IEnumerable
    {
        private readonly List<UltraGridBand> bands;

        internal BandsCollection(UltraGridLayout layout)
        {
            bands = layout.BandsSerializer.List;
            foreach (UltraGridBand band in bands)
            {
                band.Link(layout);
            }
        }

        public int Count
        {
            get { return bands.Count; }
        }

        public UltraGridBand this[int index]
        {
            get { return bands[index]; }
        }

        public IEnumerator GetEnumerator()
        {
            return bands.GetEnumerator();
        }
    }

    public partial class UltraGridBand
    {
        private UltraGridRowEditTemplate rowEditTemplate;
        internal UltraGridLayout Layout;

        public int Index
        {
            get { return Layout == null ? -1 : Layout.BandsSerializer.List.IndexOf(this); }
        }

        public UltraGridBand ParentBand
        {
            get
            {
                List<UltraGridBand> bands = Layout == null ? null : Layout.BandsSerializer.List;
                return bands != null && ParentIndex >= 0 && ParentIndex < bands.Count ? bands[ParentIndex] : null;
            }
        }

        public UltraGridRowEditTemplate RowEditTemplate
        {
            get { return rowEditTemplate; }
            set
            {
                if (rowEditTemplate != null && rowEditTemplate.Band == this)
                {
                    rowEditTemplate.Band = null;
                }
                rowEditTemplate = value;
                if (value != null)
                {
                    value.Band = this;
                }
            }
        }

        internal int ParentIndex { get; }

        public override string ToString()
        {
            return Key;
        }

        /// <summary>
        /// Tells the band its layout, and its columns their band.
        /// </summary>
        internal void Link(UltraGridLayout layout)
        {
            Layout = layout;
            foreach (UltraGridColumn column in Columns)
            {
                column.Band = this;
            }
        }
    }

    public partial class UltraGridColumn
    {
        internal UltraGridBand Band;

        public bool IsChaptered
        {
            get
            {
                if (Band == null || Band.Layout == null)
                {
                    return false;
                }
                return Band.Layout.BandsSerializer.List.Exists(b => b.ParentBand == Band && string.Equals(b.Key, Key, StringComparison.OrdinalIgnoreCase));
            }
        }
    }

    public class RowEditTemplateDialogSettings
    {
        public IButtonControl AcceptButton { get; set; }
        public IButtonControl CancelButton { get; set; }
    }

    /// <summary>
    /// The panel a band's rows are edited in; it holds cell proxies and labels.
    /// </summary>
    public class UltraGridRowEditTemplate : ContainerControl
    {
        public UltraGridBand Band { get; internal set; }
        public RowEditTemplateDialogSettings DialogSettings { get; } = new RowEditTemplateDialogSettings();

        public UltraGrid Grid
        {
            get { return Band == null || Band.Layout == null ? null : Band.Layout.Grid as UltraGrid; }
        }
    }

    /// <summary>
    /// Stands on a row edit template for the cell of the column named by ColumnKey.
    /// </summary>
    public class UltraGridCellProxy : Control
    {
        public string ColumnKey { get; set; }
    }
}
