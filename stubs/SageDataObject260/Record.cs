// Stand-in for Sage 50's SDO engine (SageDataObject260), which cannot run here: written from the callers in src/.
// A record is a table of rows of named fields, with a current row and an edit buffer.
using System;
using System.Collections.Generic;

namespace SageDataObject260
{
    public class Fields
    {
        private readonly Dictionary<string, object> values;

        internal Fields(Dictionary<string, object> values)
        {
            this.values = values;
        }

        public Field Item(ref object name)
        {
            return new Field(values, (string)name);
        }
    }

    public class Field
    {
        private readonly Dictionary<string, object> values;
        private readonly string name;

        internal Field(Dictionary<string, object> values, string name)
        {
            this.values = values;
            this.name = name;
        }

        public object Value
        {
            get
            {
                object value;
                values.TryGetValue(name, out value);
                return value;
            }
            set { values[name] = value; }
        }
    }

    public class Record
    {
        private readonly List<Dictionary<string, object>> rows;
        private readonly Dictionary<string, object> buffer = new Dictionary<string, object>();
        private readonly Fields fields;
        private int position = -1;
        private bool adding;

        internal Record(List<Dictionary<string, object>> rows)
        {
            this.rows = rows;
            fields = new Fields(buffer);
        }

        public Fields Fields { get { return fields; } }
        public int Count { get { return rows.Count; } }

        public bool IsBOF() { return position < 0; }
        public bool IsEOF() { return position >= rows.Count; }

        public bool MoveFirst() { return Go(0); }
        public bool MoveNext() { return Go(position + 1); }
        public bool MovePrev() { return Go(position - 1); }
        public bool MoveLast() { return Go(rows.Count - 1); }
        public bool Move(int recno) { return Go(recno - 1); }

        public bool AddNew()
        {
            buffer.Clear();
            adding = true;
            return true;
        }

        public bool Edit()
        {
            adding = false;
            return CanRemove();
        }

        public bool Update()
        {
            if (adding)
            {
                rows.Add(new Dictionary<string, object>(buffer));
                position = rows.Count - 1;
                adding = false;
                return true;
            }
            if (!CanRemove())
                return false;
            rows[position] = new Dictionary<string, object>(buffer);
            return true;
        }

        public bool CancelUpdate()
        {
            adding = false;
            Go(position);
            return true;
        }

        public bool Remove()
        {
            if (!CanRemove())
                return false;
            rows.RemoveAt(position);
            Go(position);
            return true;
        }

        public bool CanRemove()
        {
            return position >= 0 && position < rows.Count;
        }

        // Goes to the first row whose ACCOUNT_REF is the one in the buffer, or starts with it when partial
        public bool Find(bool partial)
        {
            string accountRef = AccountRef(buffer);
            for (int i = 0; i < rows.Count; i++)
            {
                string rowRef = AccountRef(rows[i]);
                if (partial ? rowRef.StartsWith(accountRef, StringComparison.Ordinal) : rowRef == accountRef)
                    return Go(i);
            }
            return false;
        }

        internal static string AccountRef(Dictionary<string, object> row)
        {
            object value;
            row.TryGetValue("ACCOUNT_REF", out value);
            return Convert.ToString(value);
        }

        private bool Go(int index)
        {
            position = Math.Max(-1, Math.Min(index, rows.Count));
            buffer.Clear();
            if (!CanRemove())
                return false;
            foreach (KeyValuePair<string, object> pair in rows[position])
                buffer[pair.Key] = pair.Value;
            return true;
        }
    }

    // Customers
    public class SalesRecord : Record
    {
        internal SalesRecord(List<Dictionary<string, object>> rows) : base(rows) { }
    }

    // Suppliers
    public class PurchaseRecord : Record
    {
        internal PurchaseRecord(List<Dictionary<string, object>> rows) : base(rows) { }
    }
}
