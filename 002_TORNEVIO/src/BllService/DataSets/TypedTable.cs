using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace TORNEVIO
{
    /// <summary>
    /// Base of the typed tables of the service DataSets (BllService, SendService, ConfigService).
    /// columns: "type Name, ..." with type int, string, DateTime or byte[]; key: the primary key columns,
    /// comma separated, "+" before a name makes it AutoIncrement. As a SOAP parameter or result the table
    /// goes through DataTable's IXmlSerializable (schema + diffgram), read back into the declared type.
    /// </summary>
    public abstract class TypedTable<TRow> : DataTable, IEnumerable<TRow> where TRow : DataRow
    {
        protected TypedTable(string name, string columns, string key = null)
        {
            TableName = name;
            foreach (string c in columns.Split(','))
            {
                string[] p = c.Trim().Split(' ');
                Columns.Add(p[1], p[0] == "int" ? typeof(int) : p[0] == "DateTime" ? typeof(DateTime) : p[0] == "byte[]" ? typeof(byte[]) : typeof(string));
            }
            if (key == null) { return; }
            List<DataColumn> pk = new List<DataColumn>();
            foreach (string k in key.Split(','))
            {
                DataColumn col = Columns[k.TrimStart('+')];
                if (k[0] == '+') { col.AutoIncrement = true; col.AutoIncrementSeed = -1; col.AutoIncrementStep = -1; }
                pk.Add(col);
            }
            PrimaryKey = pk.ToArray();
        }

        public int Count => Rows.Count;
        public TRow this[int index] => (TRow)Rows[index];
        public IEnumerator<TRow> GetEnumerator() => Rows.Cast<TRow>().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        protected TRow New() => (TRow)NewRow();
        protected TRow Find(params object[] key) => (TRow)Rows.Find(key);
        /// <summary>Adds a row from values in column order (null leaves a column as it is).</summary>
        protected TRow Add(params object[] values)
        {
            TRow row = New();
            row.ItemArray = values;
            Rows.Add(row);
            return row;
        }

        protected override Type GetRowType() => typeof(TRow);
        protected override DataTable CreateInstance() => (DataTable)Activator.CreateInstance(GetType());
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) =>
            (DataRow)Activator.CreateInstance(typeof(TRow), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { builder }, null);
    }

    /// <summary>Base of the typed rows: a property reads and writes the column of its own name.</summary>
    public abstract class TypedRow : DataRow
    {
        protected TypedRow(DataRowBuilder builder) : base(builder) { }

        protected T Get<T>([CallerMemberName] string column = null)
        {
            try { return (T)this[column]; }
            catch (InvalidCastException e) { throw new StrongTypingException("The value for column '" + column + "' in table '" + Table.TableName + "' is DBNull.", e); }
        }
        protected void Set(object value, [CallerMemberName] string column = null) { this[column] = value; }
        protected void SetNull(string column) { this[column] = DBNull.Value; }
    }
}
