// Part of the server stand-in: PostgreSQL access. Runs the client's T-SQL after translating the few
// constructs it sends that PostgreSQL reads otherwise, and the stand-in's own SQL with parameters
// @p0, @p1, ...; results come back with the column letter case the SQL text or schema.sql wrote,
// bigint as int (count(*) etc., unboxed by the client as int).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Npgsql;

namespace StubServer
{
    public static class Db
    {
        static string connectionString;
        static string dateStyle;
        // lower-case name -> spelling in schema.sql
        static readonly Dictionary<string, string> schemaNames = new Dictionary<string, string>();
        // lower-case names of int columns
        static readonly HashSet<string> intColumns = new HashSet<string>();
        // lower-case table name -> its primary key columns
        static readonly Dictionary<string, string> primaryKeys = new Dictionary<string, string>();

        const RegexOptions CI = RegexOptions.IgnoreCase;

        public static void Init(string connection)
        {
            connectionString = connection;
            // Dates reach the SQL as culture-formatted text (DateTime.ToString("G")).
            string pattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.ToLowerInvariant();
            dateStyle = pattern.StartsWith("d") ? "ISO, DMY" : pattern.StartsWith("y") ? "ISO, YMD" : "ISO, MDY";

            string schema;
            using (StreamReader reader = new StreamReader(typeof(Db).Assembly.GetManifestResourceStream("schema.sql")))
            {
                schema = reader.ReadToEnd();
            }
            foreach (Match m in Regex.Matches(schema, @"^\s*(?:CREATE TABLE\s+)?(\w+)\s+(\w+)", RegexOptions.Multiline))
            {
                string name = m.Groups[1].Value;
                if (!schemaNames.ContainsKey(name.ToLowerInvariant())) schemaNames[name.ToLowerInvariant()] = name;
                if (m.Groups[2].Value == "int") intColumns.Add(name.ToLowerInvariant());
            }
            foreach (Match m in Regex.Matches(schema, @"CREATE TABLE (\w+) \(([^;]*)"))
            {
                Match key = Regex.Match(m.Groups[2].Value, @"(\w+) [^,]*PRIMARY KEY|PRIMARY KEY \((.*)\)");
                if (key.Success) primaryKeys[m.Groups[1].Value.ToLowerInvariant()] = key.Groups[1].Value + key.Groups[2].Value;
            }
        }

        static NpgsqlConnection Open()
        {
            NpgsqlConnection connection = new NpgsqlConnection(connectionString);
            connection.Open();
            using (NpgsqlCommand command = new NpgsqlCommand("SET DateStyle = '" + dateStyle + "'", connection))
            {
                command.ExecuteNonQuery();
            }
            return connection;
        }

        #region client T-SQL

        /// <summary>
        /// Runs the client's SQL (one statement or a ;-separated batch, in one transaction) and returns
        /// its result sets; rows [start, start + count) of each.
        /// </summary>
        public static DataSet Exec(string tsql, int start = 0, int count = int.MaxValue)
        {
            Dictionary<string, string> names;
            string sql = Translate(tsql, out names);
            using (NpgsqlConnection connection = Open())
            using (NpgsqlTransaction transaction = connection.BeginTransaction())
            {
                DataSet ds = Read(new NpgsqlCommand(sql, connection, transaction), names, start, count);
                transaction.Commit();
                return ds;
            }
        }

        /// <summary>Runs the client's INSERT into an identity table and returns the new identity.</summary>
        public static int ExecInsert(string tsql)
        {
            Dictionary<string, string> names;
            string sql = Translate(tsql, out names);
            using (NpgsqlConnection connection = Open())
            using (NpgsqlTransaction transaction = connection.BeginTransaction())
            {
                new NpgsqlCommand(sql, connection, transaction).ExecuteNonQuery();
                int id = Convert.ToInt32(new NpgsqlCommand("select lastval()", connection, transaction).ExecuteScalar());
                transaction.Commit();
                return id;
            }
        }

        /// <summary>
        /// T-SQL -> PostgreSQL for what the client sends: INSERT without INTO,
        /// CONVERT(varchar(n), x, 25), convert(datetime, '...'), '' AS &lt;int column&gt; (T-SQL's 0 in a
        /// UNION), a plain SELECT of one table without ORDER BY in primary-key order (as SQL Server's
        /// clustered key returns it). String + string is an operator in schema.sql. names: the
        /// identifiers' spelling in the text, aliases first.
        /// </summary>
        public static string Translate(string tsql, out Dictionary<string, string> names)
        {
            List<string> literals = new List<string>();
            string s = Regex.Replace(tsql, "'(?:[^']|'')*'", m => { literals.Add(m.Value); return "\x01" + (literals.Count - 1) + "\x02"; });

            s = Regex.Replace(s, @"(^|;)(\s*)insert\s+(?!into\b)", "$1$2insert into ", CI);
            s = Regex.Replace(s, @"\bconvert\s*\(\s*n?varchar\s*\(\s*\d+\s*\)\s*,\s*([\w.]+)\s*,\s*25\s*\)", "to_char($1,'YYYY-MM-DD HH24:MI:SS.MS')", CI);
            s = Regex.Replace(s, @"\bconvert\s*\(\s*datetime\s*,\s*(\x01\d+\x02)\s*\)", "cast($1 as timestamp)", CI);
            s = Regex.Replace(s, @"\x01(\d+)\x02(\s+as\s+)(\w+)", m =>
                literals[int.Parse(m.Groups[1].Value)] == "''" && intColumns.Contains(m.Groups[3].Value.ToLowerInvariant())
                    ? "0" + m.Groups[2].Value + m.Groups[3].Value : m.Value, CI);
            string order;
            s = Regex.Replace(s, @"^\s*select\s+(?!distinct\b)[\w\s,.*]+?\s+from\s+(\w+)(\s+where\s(?:(?!\b(?:select|order|group|union)\b)[^;])*)?\s*$", m =>
                primaryKeys.TryGetValue(m.Groups[1].Value.ToLowerInvariant(), out order) ? m.Value + " order by " + order : m.Value, CI);

            names = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(s, @"\bas\s+(\w+)", CI)) Spelling(names, m.Groups[1].Value);
            foreach (Match m in Regex.Matches(s, @"[A-Za-z_]\w*")) Spelling(names, m.Value);

            return Regex.Replace(s, "\x01(\\d+)\x02", m => literals[int.Parse(m.Groups[1].Value)]);
        }

        static void Spelling(Dictionary<string, string> names, string name)
        {
            if (!names.ContainsKey(name.ToLowerInvariant())) names[name.ToLowerInvariant()] = name;
        }

        #endregion

        #region own SQL

        /// <summary>The stand-in's own SELECT (PostgreSQL, values as @p0, @p1, ...).</summary>
        public static DataTable Select(string sql, params object[] values)
        {
            using (NpgsqlConnection connection = Open())
            {
                return Read(Command(connection, sql, values), new Dictionary<string, string>(), 0, int.MaxValue).Tables[0];
            }
        }

        /// <summary>The stand-in's own INSERT/UPDATE/DELETE; returns the rows affected.</summary>
        public static int Execute(string sql, params object[] values)
        {
            using (NpgsqlConnection connection = Open())
            {
                return Command(connection, sql, values).ExecuteNonQuery();
            }
        }

        /// <summary>Adds the rows of a SELECT to a (typed) table, columns matched by name.</summary>
        public static void Fill(DataTable table, string sql, params object[] values)
        {
            foreach (DataRow source in Select(sql, values).Rows)
            {
                DataRow row = table.NewRow();
                foreach (DataColumn column in source.Table.Columns)
                {
                    if (table.Columns.Contains(column.ColumnName)) row[column.ColumnName] = source[column];
                }
                table.Rows.Add(row);
            }
        }

        static NpgsqlCommand Command(NpgsqlConnection connection, string sql, object[] values)
        {
            NpgsqlCommand command = new NpgsqlCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
            }
            return command;
        }

        #endregion

        /// <summary>Each result set as a table Table, Table1, ... (as a data adapter names them).</summary>
        static DataSet Read(NpgsqlCommand command, Dictionary<string, string> names, int start, int count)
        {
            DataSet ds = new DataSet();
            using (command)
            using (DbDataReader reader = command.ExecuteReader())
            {
                do
                {
                    if (reader.FieldCount == 0) continue;
                    DataTable table = new DataTable(ds.Tables.Count == 0 ? "Table" : "Table" + ds.Tables.Count);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string name = reader.GetName(i), spelled;
                        if (names.TryGetValue(name, out spelled) || schemaNames.TryGetValue(name, out spelled)) name = spelled;
                        string unique = name;
                        for (int n = 1; table.Columns.Contains(unique); n++) unique = name + n;
                        Type type = reader.GetFieldType(i);
                        table.Columns.Add(unique, type == typeof(long) ? typeof(int) : type);
                    }
                    object[] values = new object[reader.FieldCount];
                    for (int row = 0; table.Rows.Count < count && reader.Read(); row++)
                    {
                        if (row < start) continue;
                        reader.GetValues(values);
                        table.Rows.Add(values);
                    }
                    ds.Tables.Add(table);
                } while (reader.NextResult());
            }
            ds.AcceptChanges();
            return ds;
        }
    }
}
