// Stand-in for Infragistics.Win.UltraWinDataSource: not the vendor's code; written from this
// project's callers. The data source holds its bands, rows and cell values; a cell is found by its
// column key without regard to case. Rows may be changed from any thread; bound grids are told.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataColumn
    {
        public UltraDataColumn(string key)
        {
            Key = key;
        }

        public string Key { get; set; }
        public DefaultableBoolean ReadOnly { get; set; }
    }

    public class UltraDataColumnsCollection : List<UltraDataColumn>
    {
        public void AddRange(object[] values)
        {
            AddRange(values.Cast<UltraDataColumn>());
        }

        internal int IndexOf(string key)
        {
            int index = FindIndex(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
            if (index < 0)
            {
                throw new ArgumentException("No column with the key " + key);
            }
            return index;
        }
    }

    public class UltraDataBandsCollection : List<UltraDataBand>
    {
        private readonly UltraDataBand parent;

        internal UltraDataBandsCollection(UltraDataBand parent)
        {
            this.parent = parent;
        }

        public UltraDataBand this[string key]
        {
            get
            {
                UltraDataBand band = Find(b => string.Equals(b.Key, key, StringComparison.OrdinalIgnoreCase));
                if (band == null)
                {
                    throw new ArgumentException("No child band with the key " + key);
                }
                return band;
            }
        }

        public void AddRange(object[] values)
        {
            foreach (UltraDataBand band in values)
            {
                band.ParentBand = parent;
                Add(band);
            }
        }
    }

    public class UltraDataBand
    {
        internal UltraDataSource RootSource;

        public UltraDataBand(string key)
        {
            Key = key;
            Columns = new UltraDataColumnsCollection();
            ChildBands = new UltraDataBandsCollection(this);
        }

        public string Key { get; set; }
        public UltraDataColumnsCollection Columns { get; }
        public UltraDataBandsCollection ChildBands { get; }
        public DefaultableBoolean ReadOnly { get; set; }
        public UltraDataBand ParentBand { get; internal set; }

        internal UltraDataSource Source
        {
            get { return ParentBand != null ? ParentBand.Source : RootSource; }
        }
    }

    public class UltraDataRow
    {
        private object[] pending;
        private object[] values;
        private readonly Dictionary<UltraDataBand, UltraDataRowsCollection> childRows = new Dictionary<UltraDataBand, UltraDataRowsCollection>();

        /// <summary>
        /// A row as the designer writes it: column keys and values, one after the other.
        /// </summary>
        public UltraDataRow(object[] keysAndValues)
        {
            pending = keysAndValues;
        }

        internal UltraDataRow(UltraDataBand band)
        {
            Attach(band);
        }

        public UltraDataBand Band { get; private set; }

        public object this[string columnKey]
        {
            get { return GetCellValue(columnKey); }
            set { SetValue(Band.Columns.IndexOf(columnKey), value); }
        }

        public object GetCellValue(string columnKey)
        {
            return values[Band.Columns.IndexOf(columnKey)];
        }

        public UltraDataRowsCollection GetChildRows(string childBandKey)
        {
            UltraDataBand band = Band.ChildBands[childBandKey];
            lock (childRows)
            {
                UltraDataRowsCollection rows;
                if (!childRows.TryGetValue(band, out rows))
                {
                    rows = new UltraDataRowsCollection(band);
                    childRows[band] = rows;
                }
                return rows;
            }
        }

        internal object GetValue(int index)
        {
            return values[index];
        }

        internal void SetValue(int index, object value)
        {
            values[index] = value;
            Band.Source?.OnChanged();
        }

        internal void Attach(UltraDataBand band)
        {
            Band = band;
            values = new object[band.Columns.Count];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = DBNull.Value;
            }
            if (pending != null)
            {
                for (int i = 0; i + 1 < pending.Length; i += 2)
                {
                    values[band.Columns.IndexOf((string)pending[i])] = pending[i + 1];
                }
                pending = null;
            }
        }
    }

    public class UltraDataRowsCollection : LockedCollection<UltraDataRow>
    {
        private readonly UltraDataBand band;

        internal UltraDataRowsCollection(UltraDataBand band)
        {
            this.band = band;
        }

        /// <summary>
        /// Adds empty rows at the end, or drops rows from the end, until there are count rows.
        /// </summary>
        public void SetCount(int count)
        {
            lock (Items)
            {
                while (Items.Count < count)
                {
                    Items.Add(new UltraDataRow(band));
                }
                if (Items.Count > count)
                {
                    Items.RemoveRange(count, Items.Count - count);
                }
            }
            band.Source?.OnChanged();
        }

        public void AddRange(object[] values)
        {
            lock (Items)
            {
                foreach (UltraDataRow row in values)
                {
                    row.Attach(band);
                    Items.Add(row);
                }
            }
            band.Source?.OnChanged();
        }

        public void Clear()
        {
            SetCount(0);
        }

        /// <summary>
        /// The body is empty because this stub keeps every value in its row and caches nothing. In
        /// Infragistics this clears cached cell values so that they are requested again.
        /// </summary>
        public void ResetCachedValues()
        {
        }
    }

    public class UltraDataSource : Component, ISupportInitialize
    {
        public UltraDataSource()
        {
            Band = new UltraDataBand("Band 0");
            Band.RootSource = this;
            Rows = new UltraDataRowsCollection(Band);
        }

        public UltraDataSource(IContainer container) : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// Raised, on the changing thread, after rows are added or removed or a cell is set.
        /// </summary>
        internal event EventHandler Changed;

        public UltraDataBand Band { get; }
        public UltraDataRowsCollection Rows { get; }
        public bool ReadOnly { get; set; }

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
